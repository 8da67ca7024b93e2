/*
 * Switches the chart library's user-facing text to Danish by rewriting shared global state;
 * nothing is returned. TeeSetDanish is the entry point: it calls TeeCreateDanish to build, at most
 * once, a string list of KEY=Value lines that pair uppercase English captions with Danish ones. It
 * then publishes that same list object as TeeConst.TeeLanguage, calls TeeDanishConstants to
 * overwrite hundreds of message fields in TeeConst and TeeProCo, and finally sets two TeeConst
 * flags. The list lives in the static field TeeDanishLanguage, which the static constructor resets
 * and which Finalization frees and nulls, so a later TeeSetDanish call builds a fresh list.
 * Nothing in this class restores the previous texts, so switching to another language means some
 * other routine must overwrite the same fields again.
 */
using System;
using System.ComponentModel;
using Type = System.Type;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeDanish { namespace Units {

  /// <summary>
  /// Every member is static: one list field, a static constructor and five static methods.
  /// Instances therefore carry no state of their own. All effects land in this class's field or in
  /// the static fields of TeeConst and TeeProCo, which makes the Danish setting global to the whole
  /// process rather than tied to one chart.
  /// </summary>
  public sealed class TeeDanish {
    /// <summary>
    /// Shared Danish caption list. It stays null until TeeCreateDanish builds it, and TeeSetDanish
    /// then hands this same object to TeeConst.TeeLanguage. Finalization frees it and sets it back
    /// to null. Because the field is public and writable, any code that stores a non-null list here
    /// before TeeCreateDanish runs makes TeeCreateDanish keep that list instead of building its
    /// own.
    /// </summary>
    public static Borland.Vcl.TStringList TeeDanishLanguage;
    
    /// <summary>
    /// A C# static constructor runs once, before the first access to any static member of this
    /// class. So the field is reset and Finalization is passed on before TeeSetDanish,
    /// TeeCreateDanish or any outside read of TeeDanishLanguage can see the list.
    /// </summary>
    static TeeDanish() {
    // The null written here is the same as the field's default. It keeps TeeCreateDanish's null
    // test as the single signal that the list still has to be built.
    TeeDanish.TeeDanishLanguage = null;
        // Wraps Finalization in a _FinalizeHandler delegate and passes it to
        // __na72c6c8fc57917a5275fac75. Nowhere else in this class is Finalization referenced. The
        // call comes before Initialization, so whatever that routine does with the handler is
        // already arranged when Initialization runs.
        Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
	  // Initialization has an empty body, so this call currently changes no state. Because it
	  // comes last, any setup placed in Initialization runs with the field already null and the
	  // finalization handler already passed on.
	  Initialization();
    }

    #region TeeDanishConstants
    /// <summary>
    /// Writes Danish text into public static string fields of TeeConst and TeeProCo, one plain
    /// assignment each, so that any message or caption those fields supply afterwards is Danish.
    /// The assignments run top to bottom, and where the same field is assigned twice the later
    /// value is the one left. The method keeps no copy of the previous values, and calling it again
    /// writes the same texts again. It is internal and is reached here only through TeeSetDanish,
    /// which calls it after the caption list has been published.
    /// </summary>
    internal static void TeeDanishConstants() {
      // Replaced like every other message. The text holds no placeholder and is used exactly as
      // written.
      TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 Example Author" ;
      // This text and the validation messages that follow contain comparisons such as > 0 only as
      // literal wording. None of them is a format placeholder, and the limits they name are not
      // checked anywhere in this class.
      TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Første Ledetekstværdi skal være > 0" ;
      TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Legend farvebredde skal være > 0%" ;
      // Several messages mix Danish words written as one compound, such as ForældreDiagram and
      // DataKilde. They are stored exactly as written, with no splitting or case change applied
      // here.
      TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Intet ForældreDiagram til at validere DataKilden" ;
      // The single %s is a format placeholder filled with one string argument. For example, with
      // the argument Series1 the message reads "Ingen gyldig DataKilde: Series1".
      TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Ingen gyldig DataKilde: %s" ;
      TeeConst.Units.TeeConst.TeeMsg_FillSample = "Udfydningsværdiens nummeriske værdier skal være > 0" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "DatoTid akse kan ikke være logaritmisk" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Logaritmisk akse Min og Maks værdi skal være >= 0" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Markatadskildelse % skal være større end 0" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Akse forøgelse skal være >= 0" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Akse minimum værdi skal være <= maksimum" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Akse maksimum værdi skal være >= minimum" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Akse Logaritme Base skal være >= 2" ;
      TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "MaksPunkterPerSide skal være >= 0" ;
      // Two %d placeholders take two integer arguments in order, lower bound first. For example,
      // the arguments 0 and 100 give "3D effektprocent skal være mellem 0 og 100".
      TeeConst.Units.TeeConst.TeeMsg_3dPercent = "3D effektprocent skal være mellem %d og %d" ;
      TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Sammenhængende serie afhængighed er ikke tilladt" ;
      TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k farver eller bedre er påkrævet for at opnå bedre udseende" ;
      // The first %s comes before "af" and the second after it. For example, the arguments "25"
      // and "Total" give "25 af Total".
      TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s af %s" ;
      // Same pattern as the one-line form above. The \r puts a carriage return between the first
      // argument and "af", so the text breaks onto two lines wherever it is drawn with line breaks
      // honoured.
      TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\raf %s" ;
      // A number-format pattern rather than a caption. It is kept in the same characters as the
      // English pattern; only the way the formatting code reads it decides the output.
      TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %" ;
      // Number-format pattern: # marks an optional digit, 0 a required digit, the comma requests
      // thousand grouping and the dot the decimal point. Three # after the dot allow up to three
      // decimals, so 1234.5678 is shown rounded to three places, with separators taken from the
      // locale the formatting code uses.
      TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###" ;
      // The escaped quotes put real double-quote characters into the stored value. The pattern
      // held in memory is therefore #.0 "x10" E+0, with x10 quoted as literal text.
      TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0" ;
      // The axis-part names from here on are short captions, assigned without placeholders.
      TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Akse Titel" ;
      TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Akse Markat" ;
      // The 0 and 60 are literal words in the message. No range check is tied to them in this
      // class.
      TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Genopfrisk intervallet skal være mellem 0 og 60" ;
      // The exclamation mark and the dotted name Serier.ParentDiagram are part of the literal
      // text.
      TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Serier.ParentDiagram er ikke migselv!" ;
      // Gallery captions start here. Some stay identical to English, such as Bar, Pie and Point,
      // but are still assigned, so after this method runs the field holds exactly this text
      // whatever it held before.
      TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linie" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Point" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Areal" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Bar" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Horis. Bar" ;
      // TeeMsg_Stack holds the single word used for stacking options. The "Stakkede 100%" form
      // further down is a separate field with its own text.
      TeeConst.Units.TeeConst.TeeMsg_Stack = "Stak" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Pie" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Cirkulær" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Fast Linie" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Horis Linie" ;
      // Eight consecutive sample labels, PieSample1 to PieSample8, each a plain noun. The number
      // in the field name is the only thing that orders them; their texts carry no index.
      TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Biler" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefoner" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Borde" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitorer" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lamper" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Keyboards" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Cykler" ;
      TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Stole" ;
      // A font face name rather than a caption, so it is left in English. The value is the name
      // string itself and nothing here checks that the font exists.
      TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New" ;
      // One %s, for example "Editer Series1" when the argument is Series1.
      TeeConst.Units.TeeConst.TeeMsg_Editing = "Editer %s" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Standard" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Udvidet" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funktioner" ;
      // The & marks the next character as the keyboard accelerator in VCL captions, so "Re&diger
      // Diagram..." shows D underlined and drops the ampersand. Where the Danish word differs from
      // English, the & moves to a letter inside the Danish word.
      TeeConst.Units.TeeConst.TeeMsg_EditChart = "Re&diger Diagram..." ;
      TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "Udskriv Vis&udskrift..." ;
      TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&ksporter Diagram..." ;
      TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Brugervalgte Akser..." ;
      // Two %s placeholders filled in order: the first string appears before the colon and the
      // second after "Klasse:".
      TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Ugyldig Editor Klasse: %s" ;
      // One %s, which appears before the colon and is followed by the fixed Danish text.
      TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: har ingen Editor Dialog" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Pil" ;
      // The & before f makes f the accelerator of the finish button text.
      TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "A&fslut" ;
      // The & makes N the accelerator. The trailing " >" is literal text.
      TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Næste >" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt" ;
      // Ten consecutive Gantt sample labels, GanttSample1 to GanttSample10. As with the pie
      // samples, the field number alone fixes their order.
      TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Design" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototyping" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Udvikling" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Salg" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testing" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Produktion" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Debugging" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Ny Version" ;
      TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Bank" ;
      // Caption text for a rename prompt pair. This one and the next are plain strings with no
      // placeholders; the colon after the second is literal.
      TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Skift Serietitel" ;
      TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Ny Serietitle:" ;
      TeeConst.Units.TeeConst.TeeMsg_DateTime = "DatoTid" ;
      TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Top Akse" ;
      TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Bund Akse" ;
      TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Venstre Akse" ;
      TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Højre Akse" ;
      // One %s, then a space and a question mark, for example "Slet Series1 ?".
      TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Slet %s ?" ;
      // The & before m makes m the accelerator. A literal ampersand in such a caption would have
      // to be written as &&.
      TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "DatoTid For&mat:" ;
      TeeConst.Units.TeeConst.TeeMsg_Default = "Standard" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "Værdi For&mat:" ;
      TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimum" ;
      TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum" ;
      // The %s sits in the middle of the phrase, so the argument lands between the two Danish
      // words, for example "Fortrukne Akse Forøgelse" for the argument Akse.
      TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Fortrukne %s Forøgelse" ;
      // One %s, which receives the reason text and is placed after the colon.
      TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Ugyldig værdi. Begrundelse: %s" ;
      // The square brackets and the colons are literal characters, not placeholders, so the text
      // is shown exactly as written.
      TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Angiv [Antal Dage] [tt:mm:ss]" ;
      TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Tilføj ændringer ?" ;
      TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Valgte Serier)" ;
      TeeConst.Units.TeeConst.TeeMsg_RefreshData = "Genopf&risk Data" ;
      // Stored as a string, not a number. Any consumer that needs an integer has to convert this
      // text itself.
      TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8" ;
      // Also a string value. It stays unchanged from the English form apart from being written
      // again here.
      TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "440" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Tilføj" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Subtraktion" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Multiplicer" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Divider" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Høj" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Lav" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Gennemsnit" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Former" ;
      TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Bubbel" ;
      // The function-type label for "none" is written here as a Danish word for copy. It is still
      // just a caption string.
      TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopi" ;
      // The parentheses are part of the caption text.
      TeeConst.Units.TeeConst.TeeMsg_None = "(ingen)" ;
      // These two values are literal code-comment text in Delphi brace form, stored as plain
      // strings and not translated.
      TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Private declarations }" ;
      TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Public declarations }" ;
      TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial" ;
      TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Pointer størrelse skal være større end nul" ;
      TeeConst.Units.TeeConst.TeeMsg_About = "O&m TeeChart..." ;
      // This value and the next two are left in English, so after the switch they hold exactly
      // these words.
      TeeConst.Units.TeeConst.tcAdditional = "Additional" ;
      TeeConst.Units.TeeConst.tcDControls = "Data Controls" ;
      TeeConst.Units.TeeConst.tcQReport = "QReport" ;
      // Database captions follow. The ones starting with & make the first letter the accelerator,
      // for example D in "&Datasæt:".
      TeeConst.Units.TeeConst.TeeMsg_DataSet = "Datasæt" ;
      TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Datasæt:" ;
      TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Enkelt Post" ;
      TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&Datakilde:" ;
      TeeConst.Units.TeeConst.TeeMsg_Summary = "Summary" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "FunktionsPeriode skal være >= 0" ;
      TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Business" ;
      TeeConst.Units.TeeConst.TeeMsg_ClearImage = "&Rens" ;
      TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "Gen&nemse..." ;
      TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Er du sikker på, at du vil lukke TeeChart Wizard ?" ;
      // One %s holds the field name, for example "Feltet Price eksistrer ikke" for the argument
      // Price.
      TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Feltet %s eksistrer ikke" ;
      TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Akse dybde" ;
      TeeConst.Units.TeeConst.TeeMsg_PieOther = "Andre" ;
      TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc" ;
      TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123" ;
      // Value-list names. X and Y are single letters and are kept as they are.
      TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pie" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Bar" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Vinkel" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Start" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Slut" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "NæsteOpgave" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radius" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "SlutX" ;
      TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "SlutY" ;
      TeeConst.Units.TeeConst.TeeMsg_Legend = "Ledetekst" ;
      TeeConst.Units.TeeConst.TeeMsg_Title = "Titel" ;
      TeeConst.Units.TeeConst.TeeMsg_Foot = "Bund" ;
      TeeConst.Units.TeeConst.TeeMsg_Period = "Periode" ;
      // TeeProCo.TeeMsg_PeriodRange is assigned again further down in this method with "Perioden
      // skal være >= 0", and that later value is the one left in place.
      TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Periode område" ;
      // One %s placed before "hver:", for example "Beregn Gennemsnit hver:" for the argument
      // Gennemsnit.
      TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Beregn %s hver:" ;
      TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Små punkter" ;
      // The file extension is read from TeeConst.TeeMsg_TeeExtension at the moment this line runs
      // and joined into the text. For example, if it holds "tee" the stored message is "Ugyldigt
      // Diagram i *.tee filen". A later change to the extension field does not alter the message
      // until this method runs again.
      TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Ugyldigt Diagram i *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " filen" ;
      // Built the same way as the message above, so it also freezes whatever TeeMsg_TeeExtension
      // holds when this line executes.
      TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Forkert *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " fil-format" ;
      // Category name and description pairs follow, one Name field and one Desc field per chart
      // part.
      TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Diagram Akse" ;
      TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Diagram Akse egenskaber og handlinger" ;
      TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Diagram vægge" ;
      TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Diagram vægge egenskaber og handlinger" ;
      TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Diagram Titler" ;
      TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Diagram Titler egenskaber og handlinger" ;
      TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Diagram 3D" ;
      TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Diagram 3D egenskaber og handlinger" ;
      // The trailing space is part of the stored value.
      TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Brugervalgt " ;
      TeeConst.Units.TeeConst.TeeMsg_Series = "Serier" ;
      TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Serier..." ;
      // Two %d placeholders, current page first. For example, 2 and 5 give "Side 2 af 5".
      TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Side %d af %d" ;
      // One %d, for example "2048 bytes".
      TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes" ;
      // Navigation captions for record-style browsing, stored without accelerators.
      TeeConst.Units.TeeConst.TeeMsg_First = "Første" ;
      TeeConst.Units.TeeConst.TeeMsg_Prior = "Forgående" ;
      TeeConst.Units.TeeConst.TeeMsg_Next = "Næste" ;
      TeeConst.Units.TeeConst.TeeMsg_Last = "Sidste" ;
      TeeConst.Units.TeeConst.TeeMsg_Insert = "Indsæt" ;
      TeeConst.Units.TeeConst.TeeMsg_Delete = "Slet" ;
      // TeeProCo.TeeMsg_Edit is assigned again further down in this method with "Editèr", and that
      // later value is what remains after the method returns.
      TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Editer" ;
      TeeConst.Units.TeeConst.TeeMsg_Post = "Gem" ;
      TeeConst.Units.TeeConst.TeeMsg_Cancel = "Afbryd" ;
      TeeConst.Units.TeeConst.TeeMsg_All = "(alle)" ;
      TeeConst.Units.TeeConst.TeeMsg_Index = "Indeks" ;
      TeeConst.Units.TeeConst.TeeMsg_Text = "Tekst" ;
      // The & before B makes B the accelerator of this export choice.
      TeeConst.Units.TeeConst.TeeMsg_AsBMP = "som &Bitmap" ;
      // A file-dialog filter string: text before | is the description shown to the user and text
      // after it is the file mask. Here there is one pair.
      TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp" ;
      TeeConst.Units.TeeConst.TeeMsg_AsEMF = "som &Metafil" ;
      // Two description|mask pairs joined by a third |, so the dialog offers the enhanced metafile
      // mask first and the plain metafile mask second.
      TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Udvidet Metafil (*.emf)|*.emf|Metafil (*.wmf)|*.wmf" ;
      // The word "property" is kept in English inside the Danish message.
      TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Panel property er ikke sat i Eksport format" ;
      TeeConst.Units.TeeConst.TeeMsg_Normal = "Normal" ;
      TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Ingen Kant" ;
      TeeConst.Units.TeeConst.TeeMsg_Dotted = "Prikkede" ;
      TeeConst.Units.TeeConst.TeeMsg_Colors = "Farver" ;
      TeeConst.Units.TeeConst.TeeMsg_Filled = "Udfyldt" ;
      TeeConst.Units.TeeConst.TeeMsg_Marks = "Mærker" ;
      TeeConst.Units.TeeConst.TeeMsg_Stairs = "Trapper" ;
      TeeConst.Units.TeeConst.TeeMsg_Points = "Punkter" ;
      TeeConst.Units.TeeConst.TeeMsg_Height = "Højde" ;
      TeeConst.Units.TeeConst.TeeMsg_Hollow = "Hollow" ;
      TeeConst.Units.TeeConst.TeeMsg_Point2D = "2D Punkter" ;
      TeeConst.Units.TeeConst.TeeMsg_Triangle = "Trekant" ;
      TeeConst.Units.TeeConst.TeeMsg_Star = "Stjerner" ;
      TeeConst.Units.TeeConst.TeeMsg_Circle = "Cirkel" ;
      TeeConst.Units.TeeConst.TeeMsg_DownTri = "Nedadvendt Tri." ;
      TeeConst.Units.TeeConst.TeeMsg_Cross = "Kryds" ;
      TeeConst.Units.TeeConst.TeeMsg_Diamond = "Diamant" ;
      // TeeConst.TeeMsg_NoLines is assigned again further down with the same text, so the final
      // value is "Ingen Linier" either way.
      TeeConst.Units.TeeConst.TeeMsg_NoLines = "Ingen Linier" ;
      TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Stakkede 100%" ;
      TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Pyramide" ;
      TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Ellipse" ;
      TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Inv. Pyramide" ;
      TeeConst.Units.TeeConst.TeeMsg_Sides = "Sider" ;
      TeeConst.Units.TeeConst.TeeMsg_SideAll = "Sidestil Alle" ;
      TeeConst.Units.TeeConst.TeeMsg_Patterns = "Mønstre" ;
      TeeConst.Units.TeeConst.TeeMsg_Exploded = "Udfold" ;
      TeeConst.Units.TeeConst.TeeMsg_Shadow = "Skygge" ;
      TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Semi Pie" ;
      TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Rektangel" ;
      TeeConst.Units.TeeConst.TeeMsg_VertLine = "Vert.Linie" ;
      TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Horis.Linie" ;
      TeeConst.Units.TeeConst.TeeMsg_Line = "Linie" ;
      TeeConst.Units.TeeConst.TeeMsg_Cube = "Kube" ;
      TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Diag.Kryds" ;
      TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Kan ikke finde Temp mappen" ;
      TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Kan ikke lave Temp fil" ;
      // One %d receives the numeric error code, for example "Kan ikke emaile TeeChart. Mapi Fejl:
      // 2".
      TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Kan ikke emaile TeeChart. Mapi Fejl: %d" ;
      // Two %d placeholders: the index first, then the upper bound. For example, 12 and 9 give
      // "Slet Serier: VærdiIndeks 12 out of bounds (0 til 9).", with the English phrase left
      // inside the text.
      TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Slet Serier: VærdiIndeks %d out of bounds (0 til %d)." ;
      // Left in English, with L as accelerator.
      TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Language..." ;
      // From here most assignments go to TeeProCo fields, interleaved with some TeeConst ones.
      // Each line names its target class, so the order between the two classes does not matter
      // except for fields assigned twice.
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polar" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Lys" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volume" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Overflade" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Kontur" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "3D Punkter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Donut" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Markør" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Bar 3D" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Stort Lys" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Linie Punkter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Vandfald" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Wind Rose" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Ur" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "FarveGitter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "BoksPlot" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horis.BoksPlot" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Bar Sammensætning" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Pyramide" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Kort" ;
      // The 1 and 20 are literal words in the text. The sentence keeps the English "must be
      // between" inside the Danish message.
      TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Polynomial grad must be between 1 and 20" ;
      // One %d supplies the upper bound, for example "Svar Vektor indeks skal være mellem 1 og 5".
      TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Svar Vektor indeks skal være mellem 1 og %d" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Kan ikke fortsætte med tilpasning" ;
      // This second assignment of TeeProCo.TeeMsg_PeriodRange comes later in the method than the
      // first one, so this text is the value left after TeeDanishConstants returns.
      TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Perioden skal være >= 0" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "ExpGennemsnit vægt skal være mellem 0 og 1" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Fejl Bar" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Fejl" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Høj-Lav" ;
      // Function names follow. Several, such as Momentum, MACD and ADX, are unchanged because they
      // are already the names used in the Danish list as well.
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momentum" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Momentum Div" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Exp. Gennemsnit" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Flytende Genms." ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Exp.Flyt.Genms." ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I." ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Kurve Tilpasning" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Exp.Trend" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log.Trend" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kumulativ" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std.Afvigelse" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Sq." ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stokastisk" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Tæller" ;
      // Load and save captions end with "..." as literal text. There is no & in them, so they
      // carry no accelerator.
      TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Åbn TeeChart..." ;
      TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Gem TeeChart..." ;
      TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro filer" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Andre" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Stats" ;
      // One %s receives the source name after "Fra:".
      TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Kan ikke finde Serieeditor Fra: %s" ;
      // The placeholders run %d then %s, so the error code must be passed before the URL. For
      // example, 404 and a link give "Fejlkode: 404 downloading Diagram fra URL: " followed by the
      // link.
      TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Fejlkode: %d downloading Diagram fra URL: %s" ;
      // Same argument order as the message above: integer code first, then the URL string.
      TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Fejlkode: %d downloading Seriedata fra URL: %s" ;
      TeeConst.Units.TeeConst.TeeMsg_Test = "Test..." ;
      // Value-list names for financial series; "Høj", "Lav" and "Luk" are plain captions with no
      // accelerators.
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Dato" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Åbn" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Høj" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Lav" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Luk" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Udgangspunkt" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StdFejl" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Grid 3D" ;
      TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Antallet af Bezier punkter skal være > 1" ;
      // The TeeCommanMsg group holds command and status texts. Some of them are format patterns,
      // so their placeholders must stay in the same order as in English.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normal" ;
      // Stored as the English word "Edit". The similarly named TeeMsg_Edit field gets a separate
      // Danish value elsewhere in this method.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Edit" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Udskriv" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopier" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Gem" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D" ;
      // Two %d placeholders, rotation first, each followed by a degree sign. For example, 345 and
      // 20 give "Rotation: 345° Elevation: 20°".
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotation: %d° Elevation: %d°" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Rotèr" ;
      // Two %d placeholders, horizontal offset first, then vertical offset.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Horis.Udgangspkt.: %d Vert.Udgangspkt.: %d" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Flyt" ;
      // %d takes the zoom value and %% produces one literal percent sign, so 150 gives "Zoom: 150
      // %".
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Zoom: %d %%" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Zoom" ;
      // Same pattern as the zoom text: %d then a literal percent sign from %%.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Dybde" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Diagram" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Panel" ;
      // One %s names the mouse button or control, for example "Træk i Venstre for at Rotere". The
      // three lines that follow use the same single %s.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Træk i %s for at Rotere" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Træk i %s for at Flytte" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Træk i %s for at Zoome" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Træk i %s for at ændre 3D størrelsen" ;
      // Plain text with no placeholders, unlike the drag labels above it.
      TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Træk i venstre knap for at Zoome, højre for at Scrolle" ;
      TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Træk i et Pie element for at udviden det" ;
      // Two %d placeholders and a %%. For example, 3 and 40 give "Element: 3 Udvidet: 40 %".
      TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Element: %d Udvidet: %d %%" ;
      // The 4 is literal wording in the message.
      TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Antallet af punkter skal være >= 4" ;
      TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Alle colineære data punkter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Identiske punkter - Kan ikke udfører" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Trekant overf." ;
      TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Alle Serier" ;
      // Second assignment of TeeProCo.TeeMsg_Edit. It runs after the earlier "Editer" one, so
      // "Editèr" is the value left in place.
      TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Editèr" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Financial" ;
      TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Markør" ;
      TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Træk mærker" ;
      TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Akse Pile" ;
      TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Tegn Linie" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Nærmeste Punkt" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Båndfarve" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Liniefarve" ;
      TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Roter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Billede" ;
      TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Mærke Tips" ;
      TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Kan ikke slette ancestor" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Load = "Hent..." ;
      TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Ingen Serier er valgt" ;
      // Action captions come in pairs: a Hint field with plain text and a caption field whose &
      // marks the accelerator letter.
      TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Diagram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Diagram Serier" ;
      // The & makes 3 the accelerator.
      TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Skift 2D / 3D" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktive" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Vis / Gem Serier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Editèr Diagram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Editèr..." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopier til Udskriftholder" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Udskriv Vis Udskrift af Diagram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Udskriv..." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Vis / Gem Akser" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Akser" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Vis / Gem Gitter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Gitter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Vis / Gem Ledetekst" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Ledetekst" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Editèr Serier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Vis / Gem Series Marks" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Mærke" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Gem Diagram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Gem..." ;
      TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Bar" ;
      TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Ingen Åbn" ;
      TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Ingen Luk" ;
      // Repeats the earlier TeeConst.TeeMsg_NoLines assignment with the same text, so the field's
      // final value does not change.
      TeeConst.Units.TeeConst.TeeMsg_NoLines = "Ingen Linier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Ingen Høj" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Ingen Lav" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Farveområde" ;
      TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Trådramme" ;
      TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Prikramme" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Positioner" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Ingen Gitter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Ingen Punkter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Ingen Linie" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Markater" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Ingen Cirkel" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Border = "Kant" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Modstand" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reaktans" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Column = "Kolonne" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Udgangspunkt" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Gennemsigtighed" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Box = "Boks" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut" ;
      TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut" ;
      TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Sidenummer" ;
      // Export choices pair an "som &..." caption with a filter string. Each filter holds one
      // description|mask pair.
      TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "som &JPEG" ;
      TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG Filer (*.jpg)|*.jpg" ;
      TeeConst.Units.TeeConst.TeeMsg_AsGIF = "som &GIF" ;
      TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF Filer (*.gif)|*.gif" ;
      TeeConst.Units.TeeConst.TeeMsg_AsPNG = "som &PNG" ;
      TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG Filer (*.png)|*.png" ;
      // Here the & sits before X, so X rather than P is the accelerator.
      TeeConst.Units.TeeConst.TeeMsg_AsPCX = "som PC&X" ;
      TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX Filer (*.pcx)|*.pcx" ;
      TeeConst.Units.TeeConst.TeeMsg_Gradient = "Hældningsgrad" ;
      // One %s followed directly by the question mark, for example "Gem Chart1?".
      TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Gem %s?" ;
      TeeConst.Units.TeeConst.TeeMsg_Property = "Egenskab" ;
      TeeConst.Units.TeeConst.TeeMsg_Value = "Værdi" ;
      TeeConst.Units.TeeConst.TeeMsg_Yes = "Ja" ;
      TeeConst.Units.TeeConst.TeeMsg_No = "Nej" ;
      TeeConst.Units.TeeConst.TeeMsg_Image = "(billede)" ;
      TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Træk Punkt" ;
      // These two values stay as the English identifiers, stored exactly as written.
      TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues" ;
      TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues" ;
      // Literal text; the parentheses and equals sign are not placeholders.
      TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)" ;
      TeeConst.Units.TeeConst.TeeMsg_AsPDF = "som &PDF" ;
      TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "PDF filer (*.pdf)|*.pdf" ;
      TeeConst.Units.TeeConst.TeeMsg_AsPS = "som PostScript" ;
      TeeConst.Units.TeeConst.TeeMsg_PSFilter = "PostScript filer (*.eps)|*.eps" ;
      // The \r splits the caption into two lines, "Horisontal" above "Areal".
      TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Horisontal\rAreal" ;
      TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Selvstablende" ;
      TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Mørk Kant" ;
      TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Vælg databasemappe" ;
      // Database connection captions, each with & before its first letter and a trailing colon as
      // literal text.
      TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Alias:" ;
      TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Forbindelse:" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth = "Udglatning" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross = "Kryds Punkter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose = "3D Raster Ombytning" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress = "Komprimering" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool = "Ekstra Forklaring" ;
      // Multi-line function captions: each \r splits the text into two lines, for example "Luk
      // Lokation" above "Værdi".
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV = "Luk Lokation\rVærdi" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV = "Ved Balance\rVolumen" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI = "Produkt\rKanal Indeks" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO = "Volumen\rOscillator" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimTool = "Serier Animation" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure = "Punkter & Figurer" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Up = "Op" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Down = "Ned" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GanttTool = "Gantt Træk" ;
      TeeProCo.Units.TeeProCo.TeeMsg_XMLFile = "XML fil" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool = "Rasterbånd værktøj" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf = "Udførelse" ;
      // TeeMsg_GalleryGauge and TeeMsg_GalleryGauges receive the same Danish text, so after this
      // method the two fields hold identical values.
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge = "Mål" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges = "Mål" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ValuesVectorEndZ = "SlutZ" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D = "3D Vektor" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D = "3D" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower = "Tårn" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SingleColor = "Enkel Farve" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Cover = "Cover" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Cone = "Kegle" ;
      TeeProCo.Units.TeeProCo.TeeMsg_PieTool = "Cirkel Dele" ;
      TeeConst.Units.TeeConst.TeeMsg_View2D = "2D" ;
      TeeConst.Units.TeeConst.TeeMsg_Outline = "Omrids" ;
      // Text-file filters, each a single description|mask pair. The masks keep the English
      // extensions, since they match file names rather than show text.
      TeeConst.Units.TeeConst.TeeMsg_TextFilter1 = "Mellemrumsseparerede tekst filer (*.txt)|*.txt" ;
      TeeConst.Units.TeeConst.TeeMsg_TextFilter2 = "Tabulatorseparerede tekst files (*.txt)|*.txt" ;
      TeeConst.Units.TeeConst.TeeMsg_TextFilter3 = "Kommaseparerede tekst files (*.csv)|*.csv" ;
      TeeConst.Units.TeeConst.TeeMsg_TextFilter4 = "Kolonseparerede tekst files (*.txt)|*.txt" ;
      TeeConst.Units.TeeConst.TeeMsg_TextFilter5 = "Brugervalgt afgrænset tekst filer (*.txt)|*.txt" ;
      TeeConst.Units.TeeConst.TeeMsg_XMLFilter = "XML filer (*.xml)|*.xml" ;
      TeeConst.Units.TeeConst.TeeMsg_HTMLFilter = "HTML filer (*.htm)|*.htm" ;
      // The description names the spreadsheet format; the mask after | selects .xls files.
      TeeConst.Units.TeeConst.TeeMsg_ExcelFilter = "Microsoft Excel filer (*.xls)|*.xls" ;
      TeeConst.Units.TeeConst.TeeMsg_ViewOrthoRight = "Ortho højre" ;
      TeeConst.Units.TeeConst.TeeMsg_ViewOrthoLeft = "Ortho venstre" ;
      TeeConst.Units.TeeConst.TeeMsg_View3DFront = "3D Front" ;
      TeeConst.Units.TeeConst.TeeMsg_View3DRight = "3D højre" ;
      TeeConst.Units.TeeConst.TeeMsg_View3DLeft = "3D venstre" ;
      // SVG export caption with S as accelerator, followed by its one-pair filter string.
      TeeConst.Units.TeeConst.TeeMsg_AsSVG = "som &SVG" ;
      TeeConst.Units.TeeConst.TeeMsg_SVGFilter = "SVG filer (*.svg)|*.svg" ;
      TeeConst.Units.TeeConst.TeeMsg_SubTitle = "Undertitel" ;
      TeeConst.Units.TeeConst.TeeMsg_SubFoot = "Underfod" ;
      TeeConst.Units.TeeConst.TeeMsg_FunctionSubset = "Delmængde" ;
      TeeConst.Units.TeeConst.TeeMsg_Hexagon = "Hexagon" ;
      // TeeProCo.TeeMsg_AntiAlias is assigned again near the end of this method with "Anti-Alias",
      // and that hyphenated form is the value left.
      TeeProCo.Units.TeeProCo.TeeMsg_AntiAlias = "Antialias" ;
      TeeConst.Units.TeeConst.TeeMsg_Percent = "Procent" ;
      TeeConst.Units.TeeConst.TeeMsg_Smooth = "Glat" ;
      // Image-filter captions follow, each a single word or short phrase with no placeholders or
      // accelerators.
      TeeConst.Units.TeeConst.TeeMsg_Blur = "Sløre" ;
      TeeConst.Units.TeeConst.TeeMsg_Width = "Bredde" ;
      TeeConst.Units.TeeConst.TeeMsg_Resize = "Omform" ;
      TeeConst.Units.TeeConst.TeeMsg_Left = "Venstre" ;
      TeeConst.Units.TeeConst.TeeMsg_Top = "Top" ;
      TeeConst.Units.TeeConst.TeeMsg_Crop = "Beskære" ;
      TeeConst.Units.TeeConst.TeeMsg_Invert = "Inverter" ;
      TeeConst.Units.TeeConst.TeeMsg_GrayScale = "Gråskala" ;
      TeeConst.Units.TeeConst.TeeMsg_Mosaic = "Mosaik" ;
      TeeConst.Units.TeeConst.TeeMsg_Flip = "Vend" ;
      TeeConst.Units.TeeConst.TeeMsg_Reverse = "Omvendt" ;
      TeeConst.Units.TeeConst.TeeMsg_Brightness = "Klarhed" ;
      TeeConst.Units.TeeConst.TeeMsg_Color = "Farve" ;
      TeeConst.Units.TeeConst.TeeMsg_HueLumSat = "Hue,Lum,Sat" ;
      TeeConst.Units.TeeConst.TeeMsg_Sharpen = "Spidse" ;
      TeeConst.Units.TeeConst.TeeMsg_GammaCorrection = "Gamma korrektion" ;
      TeeConst.Units.TeeConst.TeeMsg_Emboss = "Pryd med" ;
      TeeConst.Units.TeeConst.TeeMsg_Contrast = "Kontrast" ;
      TeeConst.Units.TeeConst.TeeMsg_Rotate = "Roter" ;
      TeeConst.Units.TeeConst.TeeMsg_Back = "Tilbage" ;
      TeeConst.Units.TeeConst.TeeMsg_Autosize = "Autostørrelse" ;
      TeeConst.Units.TeeConst.TeeMsg_Mirror = "Spejl" ;
      TeeConst.Units.TeeConst.TeeMsg_Columns = "Kolonner" ;
      TeeConst.Units.TeeConst.TeeMsg_Rows = "Rækker" ;
      TeeConst.Units.TeeConst.TeeMsg_Tile = "Teglsten" ;
      TeeConst.Units.TeeConst.TeeMsg_Bevel = "Skråkant" ;
      TeeConst.Units.TeeConst.TeeMsg_Zoom = "Zoom" ;
      // More TeeProCo captions. "Udfør !" keeps the space before the exclamation mark as part of
      // the text.
      TeeProCo.Units.TeeProCo.TeeMsg_Stop = "Stop" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Execute = "Udfør !" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Themes = "Tema" ;
      TeeProCo.Units.TeeProCo.TeeMsg_LightTool = "2D Lyssætning" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Current = "Aktuelle" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation = "Korrelation" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance = "Varians" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D = "3D bobler" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram = "Horisontal\rHistogram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter = "Perimeter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestTool = "Nærmest overfladen" ;
      TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool = "Akse Scroll" ;
      TeeProCo.Units.TeeProCo.TeeMsg_RectangleTool = "Rektangel" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar = "Polar Bar" ;
      // Export caption and filter for the wbmp format. Unlike the others it has no & accelerator.
      TeeProCo.Units.TeeProCo.TeeMsg_AsWapBitmap = "Wap Bitmap" ;
      TeeProCo.Units.TeeProCo.TeeMsg_WapBMPFilter = "Wap Bitmaps (*.wbmp)|*.wbmp" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries = "Klip Serier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandTool = "Serier Bånd" ;
      TeeProCo.Units.TeeProCo.TeeMsg_ThemeFacts = "Fakta" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FunctionDownSampling = "Nedskalering" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SelectorTool = "Udvælger" ;
      TeeProCo.Units.TeeProCo.TeeMsg_LegendScrollBar = "Tekst Scrollbar" ;
      TeeProCo.Units.TeeProCo.TeeMsg_DataTableTool = "Datatabel" ;
      TeeProCo.Units.TeeProCo.TeeMsg_IsoSurfaceSeries = "Iso-overflade" ;
      TeeProCo.Units.TeeProCo.TeeMsg_UpToValue = "Op til værdi" ;
      TeeProCo.Units.TeeProCo.TeeMsg_NoCompression = "Ingen kompression" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryDarvas = "Darvas" ;
      TeeProCo.Units.TeeProCo.TeeMsg_VideoTool = "Video kreatør" ;
      TeeProCo.Units.TeeProCo.TeeMsg_VideoPlayerTool = "Videoafspiller" ;
      // Tool descriptions from here on are full sentences with a closing period, stored as single
      // strings.
      TeeProCo.Units.TeeProCo.TeeMsg_CursorToolDesc = "Viser en trækbar markør-linie ovenpå serier." ;
      TeeProCo.Units.TeeProCo.TeeMsg_DragMarksDesc = "Flytter seriemærker, når de trækkes med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_DragPointDesc = "Flytter et seriepunkt når det trækkes med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_DrawLineDesc = "Tillad tegning af brugervalgte linier ved træk med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendDesc = "Viser en brugervalgt tekst et vilkårligt sted inden i diagrammet." ;
      TeeProCo.Units.TeeProCo.TeeMsg_GanttToolDesc = "Tillad træk og omformning af Ganttbar." ;
      // The \" escapes put real double quotes around the words tips and hints in the stored text.
      TeeProCo.Units.TeeProCo.TeeMsg_MarksTipDesc = "Viser \"tips\" eller \"hints\" når en slut-bruger flytter eller trykker på muser over et seriepunkt." ;
      TeeProCo.Units.TeeProCo.TeeMsg_NearestToolDesc = "Viser et grafisk signal når musen bliver flyttet nært et seriepunkt." ;
      TeeProCo.Units.TeeProCo.TeeMsg_PieToolDesc = "Omridser eller udvider cirkeludsnit når der flyttes eller trykkes med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimationDesc = "Udfører en voksende animation af seriepunkter." ;
      TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowDesc = "Viser trykbare pile ved akse start- og slut-punkter, for at kunne scrolle aksen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ColorBandDesc = "Vise et farvelagt rektangeler (bånd) ved den angivne akse og position." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ColorLineDesc = "Viser en trækbar linie over aksen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_GridBandDesc = "Værktøj til gitterbånd, bruges det til at vise farvelagte rektangeler (bånd) ved gitterlinierne til den angivne akse og position." ;
      TeeProCo.Units.TeeProCo.TeeMsg_GridTransposeDesc = "Bytter X og Z koordinaterne for at rotere Serierne 90 grader." ;
      TeeProCo.Units.TeeProCo.TeeMsg_AnnotationDesc = "Viser en brugervalgt tekst på et vilkårligt sted i diagrammet." ;
      TeeProCo.Units.TeeProCo.TeeMsg_RectangleToolDesc = "Viser en brugervalgt tekst på et vilkårligt sted i diagrammet inden i en omformbar boks." ;
      TeeProCo.Units.TeeProCo.TeeMsg_RotateDesc = "Tillad roterende diagram ved træk med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ImageToolDesc = "Viser et billede ved brug af de angivne serieakser som grænse. Når akserne bliver zommet eller scrollet, vil billedet følge de nye grænser." ;
      // Escaped quotes again place literal double quotes around the word lys.
      TeeProCo.Units.TeeProCo.TeeMsg_LightToolDesc = "Viser en 2 dimensionel \"lys\" effekt over diagramarealet." ;
      TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestDesc = "Viser en visuel indikation ved udvælgelse af en overfladecelle, når brugeren flytter musen over en overfladeserie." ;
      TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollDesc = "Tillad scrolling af Akser ved træk af musen" ;
      TeeProCo.Units.TeeProCo.TeeMsg_LegendScrollBarDesc = "Tillad scrolling af diagramteksten." ;
      TeeProCo.Units.TeeProCo.TeeMsg_ClipSeriesDesc = "Begrænser maling af serier udenfor serierassocierede aksegrænser." ;
      TeeProCo.Units.TeeProCo.TeeMsg_SelectorDesc = "Slår udvælgelse og træk af diagram elementer og annotationer til." ;
      TeeProCo.Units.TeeProCo.TeeMsg_StatsToolDesc = "Afreporter statistiske informationer om serie-data." ;
      TeeProCo.Units.TeeProCo.TeeMsg_PageNumberDesc = "Viser aktuelle diagram-sidenummer og totale antal sider i diagrammet." ;
      TeeProCo.Units.TeeProCo.TeeMsg_TransposeSeries = "Transponer Serier" ;
      TeeProCo.Units.TeeProCo.TeeMsg_TransposeSeriesDesc = "Skifter Serier rækker og kolonner." ;
      // The parentheses and the letters X, Y and Z are literal text.
      TeeProCo.Units.TeeProCo.TeeMsg_GridTranspDesc = "Skifter 3D Serier XYZ celledata (X på Z)" ;
      TeeProCo.Units.TeeProCo.TeeMsg_LegendScrollDesc = "Viser en scrollbar ved diagrammets tekst for at muliggør scroll ved at trække med musen." ;
      TeeProCo.Units.TeeProCo.TeeMsg_DataTableDesc = "Viser et gitter med Seriernes dataværdier." ;
      TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandDesc = "Fylder området mellem to serier." ;
      // The last short captions follow; "Afs&pil" makes p the accelerator.
      TeeProCo.Units.TeeProCo.TeeMsg_ThemeRandom = "Tilfældig" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Play = "Afs&pil" ;
      TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLowLine = "HøjLav Linie" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Mirrored = "Spejlede" ;
      TeeProCo.Units.TeeProCo.TeeMsg_PolarGridSeries = "Polar Gitter" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FullScreen = "Fuld skærm" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FullScreenDesc = "Vis diagram maksimerede til fuld skærm" ;
      TeeProCo.Units.TeeProCo.TeeMsg_MagnifyTool = "Forstørrelsesglas" ;
      TeeProCo.Units.TeeProCo.TeeMsg_MagnifyToolDesc = "Forstørre en del af diagrammet" ;
      TeeProCo.Units.TeeProCo.TeeMsg_Fader = "Fader" ;
      TeeProCo.Units.TeeProCo.TeeMsg_FaderDesc = "Fade-ind eller fade-ud diagramanimation" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SubChartTool = "Underdiagram" ;
      TeeProCo.Units.TeeProCo.TeeMsg_SubChartDesc = "Flere diagrammer inden i et enkelt diagram" ;
      // Final assignment of TeeProCo.TeeMsg_AntiAlias in this method. It comes after the earlier
      // "Antialias" one, so this hyphenated text is what stays.
      TeeProCo.Units.TeeProCo.TeeMsg_AntiAlias = "Anti-Alias" ;
      // The last assignment in the method. After it every field touched here holds its Danish
      // text, and the method keeps no record of the values it replaced.
      TeeProCo.Units.TeeProCo.TeeMsg_AntiAliasDesc = "Forbedre visningen af diagonale og kurvede linier, ved at fjerne zig-zag." ;
    }
    #endregion TeeDanishConstants

    #region TeeCreateDanish
    /// <summary>
    /// Builds the Danish caption list at most once per lifetime of the field and stores it in
    /// TeeDanishLanguage. It returns nothing; callers read the field afterwards. TeeSetDanish calls
    /// it before publishing the list.
    /// </summary>
    public static void TeeCreateDanish() {
      // Only a null field triggers a build. A second call, or a call after other code stored a
      // list here, leaves the existing object untouched. After Finalization has set the field back
      // to null, the next call builds a fresh list.
      if (TeeDanishLanguage == null) {
        // The new list starts empty and is stored in the shared field before its text is filled,
        // so the field is non-null from here on even while the assignment below is still running.
        TeeDanishLanguage = new Borland.Vcl.TStringList();
        // Assigning Text replaces the list's contents by splitting the one long string at line
        // breaks, and each \r ends one entry. Every entry has the form KEY=Value, which
        // TStringList exposes through its name and value lookups, with the uppercase English
        // caption as key. One literal holds two entries, VALUE SOURCE and CLIP TEXT, because an
        // embedded \r still splits them. The last entry, APPEND=Tilføj, has no trailing \r and is
        // still added. If a key ever appears twice, a name lookup returns the first match. Keys
        // with non-ASCII letters are stored exactly as written.
        TeeDanishLanguage.Text = 
                    "GRADIENT EDITOR=Hældningseditor\r"+
                  "GRADIENT=Hældning\r"+
                  "DIRECTION=Retning\r"+
                  "VISIBLE=Synlig\r"+
                  "TOP BOTTOM=Top Bund\r"+
                  "BOTTOM TOP=Bund Top\r"+
                  "LEFT RIGHT=Venstre Højre\r"+
                  "RIGHT LEFT=Højre Venstre\r"+
                  "FROM CENTER=Fra Center\r"+
                  "FROM TOP LEFT=Fra Top Venstre\r"+
                  "FROM BOTTOM LEFT=Fra Bund Venstre\r"+
                  "OK=Ok\r"+
                  "CANCEL=Anuller\r"+
                  "COLORS=Farver\r"+
                  "START=Start\r"+
                  "MIDDLE=Midten\r"+
                  "END=Slut\r"+
                  "SWAP=Byt\r"+
                  "NO MIDDLE=Ingen Midte\r"+
                  "TEEFONT EDITOR=TeeSkrifttype Editor\r"+
                  "INTER-CHAR SPACING=Mellem-tegn afstand\r"+
                  "FONT=Skrifttype\r"+
                  "SHADOW=Skygge\r"+
                  "HORIZ. SIZE=Horis. Str.\r"+
                  "VERT. SIZE=Vert. Str.\r"+
                  "COLOR=Farve\r"+
                  "OUTLINE=Kontur\r"+
                  "OPTIONS=Options\r"+
                  "FORMAT=Formatering\r"+
                  "TEXT=Tekst\r"+
                  "POSITION=Position\r"+
                  "LEFT=Venstre\r"+
                  "TOP=Top\r"+
                  "AUTO=Auto\r"+
                  "CUSTOM=Brugervalgt\r"+
                  "LEFT TOP=Left top\r"+
                  "LEFT BOTTOM=Left bottom\r"+
                  "RIGHT TOP=Right top\r"+
                  "RIGHT BOTTOM=Right bottom\r"+
                  "MULTIPLE AREAS=Multiple Arealer\r"+
                  "NONE=Ingen\r"+
                  "STACKED=Stakkede\r"+
                  "STACKED 100%=Stakkede 100%\r"+
                  "AREA=Areal\r"+
                  "PATTERN=Mønster\r"+
                  "STAIRS=Trapper\r"+
                  "SOLID=Udfyldt\r"+
                  "CLEAR=Clear\r"+
                  "HORIZONTAL=Horisontal\r"+
                  "VERTICAL=Vertikal\r"+
                  "DIAGONAL=Diagonal\r"+
                  "B.DIAGONAL=B.Diagonal\r"+
                  "CROSS=Kryds\r"+
                  "DIAG.CROSS=Diag.Cross\r"+
                  "AREA LINES=Areallinier\r"+
                  "BORDER=Rand\r"+
                  "INVERTED=Inveterede\r"+
                  "INVERTED SCROLL=Inveterede Scroll\r"+
                  "COLOR EACH=Farvelæg enk.\r"+
                  "ORIGIN=Kilde\r"+
                  "USE ORIGIN=Brug Kilde\r"+
                  "WIDTH=Brede\r"+
                  "HEIGHT=Højde\r"+
                  "AXIS=Akse\r"+
                  "LENGTH=Længde\r"+
                  "SCROLL=Scroll\r"+
                  "BOTH=Begge\r"+
                  "AXIS INCREMENT=Akse forøgelse\r"+
                  "INCREMENT=Forøgelse\r"+
                  "STANDARD=Standard\r"+
                  "ONE MILLISECOND=Et Millisekund\r"+
                  "ONE SECOND=Et Sekund\r"+
                  "FIVE SECONDS=Fem Sekunder\r"+
                  "TEN SECONDS=Ti Sekunder\r"+
                  "FIFTEEN SECONDS=Femten Sekunder\r"+
                  "THIRTY SECONDS=Tredive Sekunder\r"+
                  "ONE MINUTE=Et Minut\r"+
                  "FIVE MINUTES=Fem Minuter\r"+
                  "TEN MINUTES=Ti Minuter\r"+
                  "FIFTEEN MINUTES=Femten Minuter\r"+
                  "THIRTY MINUTES=Tredive Minuter\r"+
                  "ONE HOUR=En Time\r"+
                  "TWO HOURS=To Timer\r"+
                  "SIX HOURS=Seks Timer\r"+
                  "TWELVE HOURS=Tolv Timer\r"+
                  "ONE DAY=En Dag\r"+
                  "TWO DAYS=To Dag\r"+
                  "THREE DAYS=Tre Dage\r"+
                  "ONE WEEK=En Uge\r"+
                  "HALF MONTH=Halv Måned\r"+
                  "ONE MONTH=En Måned\r"+
                  "TWO MONTHS=To Måneder\r"+
                  "THREE MONTHS=Tre Måneder\r"+
                  "FOUR MONTHS=Fire Måneder\r"+
                  "SIX MONTHS=Seks Måneder\r"+
                  "ONE YEAR=Et År\r"+
                  "EXACT DATE TIME=Eksakt Dato Tid\r"+
                  "AXIS MAXIMUM AND MINIMUM=Akse Maximum og Minimum\r"+
                  "VALUE=Værdi\r"+
                  "TIME=Tid\r"+
                  "LEFT AXIS=Venstre Akse\r"+
                  "RIGHT AXIS=Højre Akse\r"+
                  "TOP AXIS=Top Akse\r"+
                  "BOTTOM AXIS=Bund Akse\r"+
                  "% BAR WIDTH=% Bar Bredde\r"+
                  "STYLE=Stil\r"+
                  "% BAR OFFSET=% Bar Forskydning\r"+
                  "RECTANGLE=Rektangel\r"+
                  "PYRAMID=Pyramide\r"+
                  "INVERT. PYRAMID=Invert. Pyramide\r"+
                  "CYLINDER=Cylinder\r"+
                  "ELLIPSE=Ellipse\r"+
                  "ARROW=Arrow\r"+
                  "RECT. GRADIENT=Rect. Gradient\r"+
                  "CONE=Cone\r"+
                  "DARK BAR 3D SIDES=Mørke Bar 3D Sider\r"+
                  "BAR SIDE MARGINS=Bar Side Marginer\r"+
                  "AUTO MARK POSITION=Auto Mærke Position\r"+
                  "JOIN=Join\r"+
                  "DATASET=Datasæt\r"+
                  "APPLY=Anvend\r"+
                  "SOURCE=Kilde\r"+
                  "MONOCHROME=Monokrom\r"+
                  "DEFAULT=Standard\r"+
                  "2 (1 BIT)=2 (1 bit)\r"+
                  "16 (4 BIT)=16 (4 bit)\r"+
                  "256 (8 BIT)=256 (8 bit)\r"+
                  "32768 (15 BIT)=32768 (15 bit)\r"+
                  "65536 (16 BIT)=65536 (16 bit)\r"+
                  "16M (24 BIT)=16M (24 bit)\r"+
                  "16M (32 BIT)=16M (32 bit)\r"+
                  "MEDIAN=Median\r"+
                  "WHISKER=Strøg\r"+
                  "PATTERN COLOR EDITOR=Mønster Farve Editor\r"+
                  "IMAGE=Billede\r"+
                  "BACK DIAGONAL=Diagonal tilbage\r"+
                  "DIAGONAL CROSS=Diagonal Kryds\r"+
                  "FILL 80%=Udfyld 80%\r"+
                  "FILL 60%=Udfyld 60%\r"+
                  "FILL 40%=Udfyld 40%\r"+
                  "FILL 20%=Udfyld 20%\r"+
                  "FILL 10%=Udfyld 10%\r"+
                  "ZIG ZAG=Zig zag\r"+
                  "VERTICAL SMALL=Vertikal lille\r"+
                  "HORIZ. SMALL=Horis. lille\r"+
                  "DIAG. SMALL=Diag. lille\r"+
                  "BACK DIAG. SMALL=Diag. lille tilbage\r"+
                  "CROSS SMALL=Kryds lille\r"+
                  "DIAG. CROSS SMALL=Diag. Kryds lille\r"+
                  "DAYS=Dage\r"+
                  "WEEKDAYS=Ugedage\r"+
                  "TODAY=I dag\r"+
                  "SUNDAY=Søndag\r"+
                  "TRAILING=Spor\r"+
                  "MONTHS=Måneder\r"+
                  "LINES=Linier\r"+
                  "SHOW WEEKDAYS=Vis Ugedage\r"+
                  "UPPERCASE=STORE TEGN\r"+
                  "TRAILING DAYS=Spor dage\r"+
                  "SHOW TODAY=Vis i dag\r"+
                  "SHOW MONTHS=Vis Måneder\r"+
                  "CANDLE WIDTH=Lys Bredde\r"+
                  "STICK=Stav\r"+
                  "BAR=Bar\r"+
                  "OPEN CLOSE=Åbn Luk\r"+
                  "UP CLOSE=Luk opad\r"+
                  "DOWN CLOSE=Luk nedad\r"+
                  "SHOW OPEN=Vis Åbn\r"+
                  "SHOW CLOSE=Vis Luk\r"+
                  "DRAW 3D=Tegn 3D\r"+
                  "DARK 3D=Mørk 3D\r"+
                  "EDITING=Editer\r"+
                  "CHART=Diagram\r"+
                  "SERIES=Serier\r"+
                  "DATA=Data\r"+
                  "TOOLS=Værktøj\r"+
                  "EXPORT=Eksport\r"+
                  "PRINT=Udskrift\r"+
                  "GENERAL=Generelt\r"+
                  "TITLES=Titler\r"+
                  "LEGEND=Ledetekster\r"+
                  "PANEL=Paneler\r"+
                  "PAGING=Side\r"+
                  "WALLS=Vægge\r"+
                  "3D=3D\r"+
                  "ADD=Tilføj\r"+
                  "DELETE=Slet\r"+
                  "TITLE=Titel\r"+
                  "CLONE=Klon\r"+
                  "CHANGE=Skift\r"+
                  "HELP=Hjælp\r"+
                  "CLOSE=Luk\r"+
                  "TEECHART PRINT PREVIEW=TeeChart Vis Udskrift\r"+
                  "PRINTER=Printer\r"+
                  "SETUP=Egenskaber\r"+
                  "ORIENTATION=Papirretning\r"+
                  "PORTRAIT=Portræt\r"+
                  "LANDSCAPE=Landskab\r"+
                  "MARGINS (%)=Marginer (%)\r"+
                  "DETAIL=Detaljer\r"+
                  "MORE=Mere\r"+
                  "NORMAL=Normal\r"+
                  "RESET MARGINS=Reset Marginet\r"+
                  "VIEW MARGINS=Vis Marginer\r"+
                  "PROPORTIONAL=Proportional\r"+
                  "CIRCLE=Cirkel\r"+
                  "VERTICAL LINE=Vertilal Linie\r"+
                  "HORIZ. LINE=Horis. Linie\r"+
                  "TRIANGLE=Trekant\r"+
                  "INVERT. TRIANGLE=Invert. Trekant\r"+
                  "LINE=Linie\r"+
                  "DIAMOND=Diamand\r"+
                  "CUBE=Kube\r"+
                  "STAR=Stjerne\r"+
                  "TRANSPARENT=Transparens\r"+
                  "HORIZ. ALIGNMENT=Horis. Opstilling\r"+
                  "CENTER=Center\r"+
                  "RIGHT=Højre\r"+
                  "ROUND RECTANGLE=Afrund Rektangel\r"+
                  "ALIGNMENT=Opstilling\r"+
                  "BOTTOM=Bund\r"+
                  "UNITS=Enheder\r"+
                  "PIXELS=Pixels\r"+
                  "AXIS ORIGIN=Akse udgangspunkt\r"+
                  "ROTATION=Rotation\r"+
                  "CIRCLED=Cirkulær\r"+
                  "3 DIMENSIONS=3 Dimensioner\r"+
                  "RADIUS=Radius\r"+
                  "ANGLE INCREMENT=Vinkel Forøgelse\r"+
                  "RADIUS INCREMENT=Radius Forøgelse\r"+
                  "CLOSE CIRCLE=Luk Cirkel\r"+
                  "PEN=Pen\r"+
                  "LABELS=Markater\r"+
                  "ROTATED=Rotaterede\r"+
                  "CLOCKWISE=Med uret\r"+
                  "INSIDE=Indeni\r"+
                  "ROMAN=Roman\r"+
                  "HOURS=Timer\r"+
                  "MINUTES=Minuter\r"+
                  "SECONDS=Sekunder\r"+
                  "START VALUE=Start værdi\r"+
                  "END VALUE=Slut værdi\r"+
                  "TRANSPARENCY=Transparens\r"+
                  "DRAW BEHIND=Tegn Bagved\r"+
                  "COLOR MODE=Farve Modus\r"+
                  "STEPS=Skridt\r"+
                  "RANGE=Rækkevide\r"+
                  "PALETTE=Palette\r"+
                  "PALE=Rolig\r"+
                  "STRONG=Stærk\r"+
                  "GRID SIZE=Gitterstørrelse\r"+
                  "X=X\r"+
                  "Z=Z\r"+
                  "DEPTH=Dybde\r"+
                  "IRREGULAR=Irregulær\r"+
                  "GRID=Gitter\r"+
                  "ALLOW DRAG=Tillad Træk\r"+
                  "VERTICAL POSITION=Vertikal Position\r"+
                  "LEVELS POSITION=Niveau position\r"+
                  "LEVELS=Niveauer\r"+
                  "NUMBER=Nummer\r"+
                  "LEVEL=Niveau\r"+
                  "AUTOMATIC=Automatisk\r"+
                  "SNAP=Snappe\r"+
                  "FOLLOW MOUSE=Følg mus\r"+
                  "STACK=Stak\r"+
                  "HEIGHT 3D=Højde 3D\r"+
                  "LINE MODE=Linie Modus\r"+
                  "OVERLAP=Overlap\r"+
                  "STACK 100%=Stak 100%\r"+
                  "CLICKABLE=Klikbare\r"+
                  "AVAILABLE=Tilgængelige\r"+
                  "SELECTED=Valgte\r"+
                  "DATASOURCE=Datakilde\r"+
                  "GROUP BY=Grupperet af\r"+
                  "CALC=Beregn\r"+
                  "OF=af\r"+
                  "SUM=Sum\r"+
                  "COUNT=Antal\r"+
                  "HIGH=Høj\r"+
                  "LOW=Lav\r"+
                  "AVG=Gennemsint\r"+
                  "HOUR=Time\r"+
                  "DAY=Dag\r"+
                  "WEEK=Uge\r"+
                  "WEEKDAY=Ugedag\r"+
                  "MONTH=Måned\r"+
                  "QUARTER=Kvatal\r"+
                  "YEAR=År\r"+
                  "HOLE %=Hul %\r"+
                  "RESET POSITIONS=Reset positioner\r"+
                  "MOUSE BUTTON=Musseknap\r"+
                  "ENABLE DRAWING=Slå tegning til\r"+
                  "ENABLE SELECT=Slå Udvælgelse til\r"+
                  "ENHANCED=Udvidet\r"+
                  "ERROR WIDTH=Fejl Bredde\r"+
                  "WIDTH UNITS=Breddeenhed\r"+
                  "PERCENT=Procent\r"+
                  "LEFT AND RIGHT=Venstre og Højre\r"+
                  "TOP AND BOTTOM=Top og Bund\r"+
                  "BORDER EDITOR=Kant Editor\r"+
                  "DASH=Streg\r"+
                  "DOT=Prik\r"+
                  "DASH DOT=Streg Prik\r"+
                  "DASH DOT DOT=Streg Prik Prik\r"+
                  "CALCULATE EVERY=Beregn hver:\r"+
                  "ALL POINTS=Alle punkter\r"+
                  "NUMBER OF POINTS=Antal af punkter\r"+
                  "RANGE OF VALUES=Række af værdier\r"+
                  "FIRST=Første\r"+
                  "LAST=Sidste\r"+
                  "TEEPREVIEW EDITOR=TeePreview Editor\r"+
                  "ALLOW MOVE=Tillad flytning\r"+
                  "ALLOW RESIZE=Tillad ændring i str.\r"+
                  "DRAG IMAGE=Træk Billede\r"+
                  "AS BITMAP=Som Bitmap\r"+
                  "SHOW IMAGE=Vis Billede\r"+
                  "MARGINS=Marginer\r"+
                  "SIZE=Str.\r"+
                  "3D %=3D %\r"+
                  "ZOOM=Zoom\r"+
                  "ELEVATION=Elevation\r"+
                  "100%=100%\r"+
                  "HORIZ. OFFSET=Horis. Forskydning\r"+
                  "VERT. OFFSET=Vert. Forskydning\r"+
                  "PERSPECTIVE=Perspektiv\r"+
                  "ANGLE=Vinkel\r"+
                  "ORTHOGONAL=Retvinklet\r"+
                  "ZOOM TEXT=Zoom Tekst\r"+
                  "SCALES=Scales\r"+
                  "TICKS=Mærker\r"+
                  "MINOR=Mindre\r"+
                  "MAXIMUM=Maksimum\r"+
                  "MINIMUM=Minimum\r"+
                  "(MAX)=(maks)\r"+
                  "(MIN)=(min)\r"+
                  "DESIRED INCREMENT=Fortrukne Forøgelse\r"+
                  "(INCREMENT)=(forøgelse)\r"+
                  "LOG BASE=Log Base\r"+
                  "LOGARITHMIC=Logaritmisk\r"+
                  "MIN. SEPARATION %=Min. Adskildelse %\r"+
                  "MULTI-LINE=Multi-linie\r"+
                  "LABEL ON AXIS=Mærkater På Akserne\r"+
                  "ROUND FIRST=Round First\r"+
                  "MARK=Mærke\r"+
                  "LABELS FORMAT=Markat Format\r"+
                  "EXPONENTIAL=Eksponential\r"+
                  "DEFAULT ALIGNMENT=Standard opstilling\r"+
                  "LEN=Længde\r"+
                  "INNER=Indvendig\r"+
                  "AT LABELS ONLY=Kun ved markater\r"+
                  "CENTERED=Centreret\r"+
                  "POSITION %=Position %\r"+
                  "START %=Start %\r"+
                  "END %=Slut %\r"+
                  "OTHER SIDE=Anden side\r"+
                  "AXES=Akse\r"+
                  "BEHIND=Bagved\r"+
                  "CLIP POINTS=Skæremærker\r"+
                  "PRINT PREVIEW=Vis Udskrift\r"+
                  "MINIMUM PIXELS=Minimum pixels\r"+
                  "ALLOW=Tillad\r"+
                  "ANIMATED=Animerede\r"+
                  "ALLOW SCROLL=Tillad Scroll\r"+
                  "TEEOPENGL EDITOR=TeeOpenGL Editor\r"+
                  "AMBIENT LIGHT=Omsluttende Lys\r"+
                  "SHININESS=Skinbarhed\r"+
                  "FONT 3D DEPTH=Skrifttype 3D Dybde\r"+
                  "ACTIVE=Aktiv\r"+
                  "FONT OUTLINES=Skrifttype Kontur\r"+
                  "SMOOTH SHADING=Blød skygge\r"+
                  "LIGHT=Lys\r"+
                  "Y=Y\r"+
                  "INTENSITY=Intensitet\r"+
                  "BEVEL=Skråkant\r"+
                  "FRAME=Ramme\r"+
                  "ROUND FRAME=Runde Rammer\r"+
                  "LOWERED=Sænket\r"+
                  "RAISED=Opløftet\r"+
                  "SYMBOLS=Symboler\r"+
                  "TEXT STYLE=Tekststil\r"+
                  "LEGEND STYLE=LedetekstStil\r"+
                  "VERT. SPACING=Vert. Afstand\r"+
                  "SERIES NAMES=Serie Navne\r"+
                  "SERIES VALUES=Serie Værdier\r"+
                  "LAST VALUES=Sidste Værdier\r"+
                  "PLAIN=Plain\r"+
                  "LEFT VALUE=Værdi Værdi\r"+
                  "RIGHT VALUE=Værdi Højre\r"+
                  "LEFT PERCENT=Procent Venstre\r"+
                  "RIGHT PERCENT=Procent Højre\r"+
                  "X VALUE=X Værdi\r"+
                  "X AND VALUE=X og Værdi\r"+
                  "X AND PERCENT=X og Procent\r"+
                  "CHECK BOXES=Krydsbokse\r"+
                  "DIVIDING LINES=Adskille Linier\r"+
                  "FONT SERIES COLOR=Skrifttypeserie Farve\r"+
                  "POSITION OFFSET %=Positionsudløb %\r"+
                  "MARGIN=Margin\r"+
                  "RESIZE CHART=Ændre størrelse på Diagram\r"+
                  "CONTINUOUS=Kontinuerlig\r"+
                  "POINTS PER PAGE=Punkter pr Side\r"+
                  "SCALE LAST PAGE=Skallèr Sidste Side\r"+
                  "CURRENT PAGE LEGEND=Aktuelle Sides Ledetekst\r"+
                  "PANEL EDITOR=Panel Editor\r"+
                  "BACKGROUND=Baggrund\r"+
                  "BORDERS=Ramme\r"+
                  "BACK IMAGE=Baggrundsbillede\r"+
                  "STRETCH=Strukket\r"+
                  "TILE=Kakler\r"+
                  "BEVEL INNER=Skråkant Indei\r"+
                  "BEVEL OUTER=Skråk. Udenpå\r"+
                  "MARKS=Mærker\r"+
                  "DATA SOURCE=Datakilde\r"+
                  "SORT=Sortering\r"+
                  "CURSOR=Markør\r"+
                  "SHOW IN LEGEND=Vis i ledetekst\r"+
                  "FORMATS=Formater\r"+
                  "VALUES=Værdier\r"+
                  "PERCENTS=Procenter\r"+
                  "HORIZONTAL AXIS=Horisontal Akse\r"+
                  "DATETIME=DatoTid\r"+
                  "VERTICAL AXIS=Vertikal Akse\r"+
                  "ASCENDING=Stigende\r"+
                  "DESCENDING=Faldende\r"+
                  "DRAW EVERY=Tegn hver\r"+
                  "CLIPPED=Clipped\r"+
                  "ARROWS=Pile\r"+
                  "MULTI LINE=Multi linie\r"+
                  "ALL SERIES VISIBLE=Alle Serier Synlige\r"+
                  "LABEL=Markat\r"+
                  "LABEL AND PERCENT=Markat og Procent\r"+
                  "LABEL AND VALUE=Markat og Værdi\r"+
                  "PERCENT TOTAL=Procent Total\r"+
                  "LABEL AND PERCENT TOTAL=Markat Procent Total\r"+
                  "X AND Y VALUES=X og Y værdier\r"+
                  "MANUAL=Manuelt\r"+
                  "RANDOM=Random\r"+
                  "FUNCTION=Funktion\r"+
                  "NEW=Ny\r"+
                  "EDIT=Editèr\r"+
                  "PERSISTENT=Vedvarende\r"+
                  "ADJUST FRAME=Juster ramme\r"+
                  "SUBTITLE=UnderTitel\r"+
                  "SUBFOOT=Fod\r"+
                  "FOOT=UnderFod\r"+
                  "VISIBLE WALLS=Synlige vægge\r"+
                  "BACK=Baggrund\r"+
                  "DIF. LIMIT=Dif. begrænsning\r"+
                  "ABOVE=Ovenfor\r"+
                  "WITHIN=Mellem\r"+
                  "BELOW=Nedenfor\r"+
                  "CONNECTING LINES=Forbindende Linier\r"+
                  "BROWSE=Gennemse\r"+
                  "TILED=Kaklede\r"+
                  "INFLATE MARGINS=Fylde Marginer op\r"+
                  "SQUARE=Firkant\r"+
                  "DOWN TRIANGLE=Nedadvendt Trekant\r"+
                  "SMALL DOT=Smal Prik\r"+
                  "GLOBAL=Global\r"+
                  "SHAPES=Former\r"+
                  "BRUSH=Pensel\r"+
                  "DELAY=Forsinkelse\r"+
                  "MSEC.=msek.\r"+
                  "MOUSE ACTION=Mussehandling\r"+
                  "MOVE=Flyt\r"+
                  "CLICK=Klik\r"+
                  "DRAW LINE=Tegn Linie\r"+
                  "EXPLODE BIGGEST=Ekspander største\r"+
                  "TOTAL ANGLE=Total vinkel\r"+
                  "GROUP SLICES=Gruppestykker\r"+
                  "BELOW %=Under %\r"+
                  "BELOW VALUE=Under Værdi\r"+
                  "OTHER=Anden\r"+
                  "PATTERNS=Mønstre\r"+
                  "SIZE %=Størrelse %\r"+
                  "SERIES DATASOURCE TEXT EDITOR=Serier DataKilde Tekst Editor\r"+
                  "FIELDS=Felter\r"+
                  "NUMBER OF HEADER LINES=Antal af Header linier\r"+
                  "SEPARATOR=Adskiller\r"+
                  "COMMA=Komma\r"+
                  "SPACE=Mellemrum\r"+
                  "TAB=Tab\r"+
                  "FILE=Fil\r"+
                  "WEB URL=Web URL\r"+
                  "LOAD=Hent\r"+
                  "C LABELS=C Markater\r"+
                  "R LABELS=R Markater\r"+
                  "C PEN=C Pen\r"+
                  "R PEN=R Pen\r"+
                  "STACK GROUP=Stak Gruppe\r"+
                  "MULTIPLE BAR=Multiple Bar\r"+
                  "SIDE=Side\r"+
                  "SIDE ALL=Sidestil Alle\r"+
                  "DRAWING MODE=Tegningsmodus\r"+
                  "WIREFRAME=Trådramme\r"+
                  "DOTFRAME=Punktramme\r"+
                  "SMOOTH PALETTE=Jævn palette\r"+
                  "SIDE BRUSH=Side Pensel\r"+
                  "ABOUT TEECHART PRO V7.0=Om TeeChart Pro v7.0\r"+
                  "ALL RIGHTS RESERVED.=Alle rettigheder forbeholdes\r"+
                  "VISIT OUR WEB SITE !=Visit our Web site !\r"+
                  "TEECHART WIZARD=TeeChart Wizard\r"+
                  "SELECT A CHART STYLE=Select a Chart style\r"+
                  "DATABASE CHART=Database Chart\r"+
                  "NON DATABASE CHART=Non Database Chart\r"+
                  "SELECT A DATABASE TABLE=Select a Database Table\r"+
                  "ALIAS=Alias\r"+
                  "TABLE=Table\r"+
                  "BORLAND DATABASE ENGINE=Borland Database Engine\r"+
                  "MICROSOFT ADO=Microsoft ADO\r"+
                  "SELECT THE DESIRED FIELDS TO CHART=Udvælg de ønskede felter for diagrammet\r"+
                  "SELECT A TEXT LABELS FIELD=Vælg et tekstmarkat felt\r"+
                  "CHOOSE THE DESIRED CHART TYPE=Choose the desired Chart type\r"+
                  "2D=2D\r"+
                  "CHART PREVIEW=Chart Preview\r"+
                  "SHOW LEGEND=Show Legend\r"+
                  "SHOW MARKS=Show Marks\r"+
                  "< BACK=< Tilbage\r"+
                  "EXPORT CHART=Eksporter Diagram\r"+
                  "PICTURE=Billede\r"+
                  "NATIVE=Medfødt\r"+
                  "KEEP ASPECT RATIO=Bevar udseendeforholdet\r"+
                  "INCLUDE SERIES DATA=Inkluder Serie data\r"+
                  "FILE SIZE=Filstørrelse\r"+
                  "DELIMITER=Adskiller\r"+
                  "XML=XML\r"+
                  "HTML TABLE=HTML Tabel\r"+
                  "EXCEL=Excel\r"+
                  "COLON=Kolon\r"+
                  "INCLUDE=Inkluder\r"+
                  "POINT LABELS=Punkt Markater\r"+
                  "POINT INDEX=Punkt Indeks\r"+
                  "HEADER=Header\r"+
                  "COPY=Kopier\r"+
                  "SAVE=Gem\r"+
                  "SEND=Send\r"+
                  "FUNCTIONS=Funktioner\r"+
                  "MACD=MACD\r"+
                  "MOMENTUM=Momentum\r"+
                  "MOMENTUM DIV=Momentum Div\r"+
                  "MOVING AVRG.=Tilføj\r"+
                  "MULTIPLY=Multiplicer\r"+
                  "R.S.I.=R.S.I.\r"+
                  "ROOT MEAN SQ.=Root Mean Sq.\r"+
                  "STD.DEVIATION=Std.Afvigelse\r"+
                  "STOCHASTIC=Stokastisk\r"+
                  "SUBTRACT=Subtraktion\r"+
                  "SOURCE SERIES=Kilde Serier\r"+
                  "TEECHART GALLERY=TeeChart Galleri\r"+
                  "DITHER=Dither\r"+
                  "REDUCTION=Reduktion\r"+
                  "COMPRESSION=Kompressionstype\r"+
                  "LZW=LZW\r"+
                  "RLE=RLE\r"+
                  "NEAREST=Nærmeste\r"+
                  "FLOYD STEINBERG=Floyd Steinberg\r"+
                  "STUCKI=Stucki\r"+
                  "SIERRA=Sierra\r"+
                  "JAJUNI=JaJuNI\r"+
                  "STEVE ARCHE=Steve Arche\r"+
                  "BURKES=Burkes\r"+
                  "WINDOWS 20=Windows 20\r"+
                  "WINDOWS 256=Windows 256\r"+
                  "WINDOWS GRAY=Windows Grå\r"+
                  "GRAY SCALE=Grå Skala\r"+
                  "NETSCAPE=Netscape\r"+
                  "QUANTIZE=Quantize\r"+
                  "QUANTIZE 256=Quantize 256\r"+
                  "% QUALITY=% Kvalitet\r"+
                  "PERFORMANCE=Udførsel\r"+
                  "QUALITY=Kvalitet\r"+
                  "SPEED=Hastighed\r"+
                  "COMPRESSION LEVEL=Kompressionsgrad\r"+
                  "CHART TOOLS GALLERY=Diagram Værktøjer Galleri\r"+
                  "ANNOTATION=Annotation\r"+
                  "AXIS ARROWS=Akse Pile\r"+
                  "COLOR BAND=Båndfarve\r"+
                  "COLOR LINE=Liniefarve\r"+
                  "DRAG MARKS=Træk mærker\r"+
                  "MARK TIPS=Mærke Tips\r"+
                  "NEAREST POINT=Nærmeste Punkt\r"+
                  "ROTATE=Roter\r"+
                  "BEVEL SIZE=Facetkant.\r"+
                  "DELETE ROW=Slet række\r"+
                  "VOLUME SERIES=Volumen serier\r"+
                  "SINGLE=Enkel\r"+
                  "REMOVE CUSTOM COLORS=Fjern brugervalgte farver\r"+
                  "USE PALETTE MINIMUM=Brug palette minimum\r"+
                  "AXIS MAXIMUM=Akse maximum\r"+
                  "AXIS CENTER=Akse center\r"+
                  "AXIS MINIMUM=Akse minimum\r"+
                  "DAILY (NONE)=Dagligt (ingen)\r"+
                  "WEEKLY=Ugentligt\r"+
                  "MONTHLY=Månedesvis\r"+
                  "BI-MONTHLY=Hver anden måned\r"+
                  "QUARTERLY=Kvatalsvis\r"+
                  "YEARLY=Årligt\r"+
                  "DATETIME PERIOD=Datotid periode\r"+
                  "CASE SENSITIVE=Skeln store/små bogstaver\r"+
                  "DRAG STYLE=Trækkestil\r"+
                  "SQUARED=Firkantet\r"+
                  "GRID 3D SERIES=Raster 3d serier\r"+
                  "DARK BORDER=Mørk kant\r"+
                  "PIE SERIES=Cirkel serier\r"+
                  "FOCUS=Fokus\r"+
                  "EXPLODE=Eksplodere\r"+
                  "FACTOR=Faktor\r"+
                  "CHART FROM TEMPLATE (*.TEE FILE)=Diagram fra template (*.tee fil)\r"+
                  "OPEN TEECHART TEMPLATE FILE FROM=Åbn TeeChart templatefil fra\r"+
                  "BINARY=Binary\r"+
                  "VOLUME OSCILLATOR=Volume oscillator\r"+
                  "PIE SLICES=Cirkel dele\r"+
                  "ARROW WIDTH=Pil bredde\r"+
                  "ARROW HEIGHT=Pil højde\r"+
                  "DEFAULT COLOR=Standard farve\r"+
                  "PERIOD=Periode\r"+
                  "UP=Op\r"+
                  "DOWN=Ned\r"+
                  "SHADOW EDITOR=Skygge editor\r"+
                  "CALLOUT=Callout\r"+
                  "TEXT ALIGNMENT=TEKSTOPSTILLING\r"+
                  "DISTANCE=Afstand\r"+
                  "ARROW HEAD=Pilehoved\r"+
                  "POINTER=Pegepind\r"+
                  "AVAILABLE LANGUAGES=Tilgængelige sprog\r"+
                  "CHOOSE A LANGUAGE=Vælg et sprog\r"+
                  "CALCULATE USING=Beregn ved brug\r"+
                  "EVERY NUMBER OF POINTS=Ethvert antal af punkter\r"+
                  "EVERY RANGE=Enhver række\r"+
                  "INCLUDE NULL VALUES=Inkluder nul værdier\r"+
                  "DATE=Dato\r"+
                  "ENTER DATE=Angiv dato\r"+
                  "ENTER TIME=Angiv tid\r"+
                  "DEVIATION=Afvigelse\r"+
                  "UPPER=Højere\r"+
                  "NOTHING=Intet\r"+
                  "LEFT TRIANGLE=Venstre trekant\r"+
                  "RIGHT TRIANGLE=Højre trekant\r"+
                  "SHOW PREVIOUS BUTTON=Vis forgående knap\r"+
                  "SHOW NEXT BUTTON=Vis næste knap\r"+
                  "CONSTANT=Konstant\r"+
                  "SHOW LABELS=Vis labels\r"+
                  "SHOW COLORS=Vis farver\r"+
                  "XYZ SERIES=XYZ Serie\r"+
                  "SHOW X VALUES=Vis X værdier\r"+
                  "ACCUMULATE=Akumuler\r"+
                  "STEP=Stigning\r"+
                  "DRAG REPAINT=Træk gentegning\r"+
                  "NO LIMIT DRAG=Ingen grænse træk\r"+
                  "SMOOTH=Glatte ud\r"+
                  "INTERPOLATE=Interpolere\r"+
                  "START X=Start X\r"+
                  "NUM. POINTS=Num. Punkter\r"+
                  "COLOR EACH LINE=Farvelæg hver linie\r"+
                  "SORT BY=Sorter efter\r"+
                  "(NONE)=(ingen)\r"+
                  "CALCULATION=Beregning\r"+
                  "GROUP=Gruppe\r"+
                  "WEIGHT=Vægt\r"+
                  "EDIT LEGEND=Rediger forklaringer\r"+
                  "FLAT=Flad\r"+
                  "DRAW ALL=Tegn alle\r"+
                  "IGNORE NULLS=Ignorer null-værdier\r"+
                  "OFFSET=Udgangspunkt\r"+
                  "LIGHT 0=Lys 0\r"+
                  "LIGHT 1=Lys 1\r"+
                  "LIGHT 2=Lys 2\r"+
                  "DRAW STYLE=Trækstil\r"+
                  "POINTS=Punkter\r"+
                  "DEFAULT BORDER=Standard kant\r"+
                  "SHOW PAGE NUMBER=Vis sidenummer\r"+
                  "SEPARATION=Adskillelse\r"+
                  "ROUND BORDER=Rund kant\r"+
                  "NUMBER OF SAMPLE VALUES=Antal af prøveværdier\r"+
                  "RESIZE PIXELS TOLERANCE=Omgør pixels tolerance\r"+
                  "FULL REPAINT=Fuld gentegning\r"+
                  "END POINT=Slutpunkt\r"+
                  "BAND 1=Bånd 1\r"+
                  "BAND 2=Bånd 2\r"+
                  "TRANSPOSE NOW=Transponere nu\r"+
                  "PERIOD 1=Periode 1\r"+
                  "PERIOD 2=Periode 2\r"+
                  "PERIOD 3=Periode 3\r"+
                  "HISTOGRAM=Histogram\r"+
                  "EXP. LINE=Eksp. linie\r"+
                  "WEIGHTED=Vægtede\r"+
                  "WEIGHTED BY INDEX=Vægtede efter indeks\r"+
                  "BOX SIZE=Boks størrelse\r"+
                  "REVERSAL AMOUNT=Ombytningsandel\r"+
                  "PERCENTAGE=Procentdel\r"+
                  "COMPLETE R.M.S.=Fuldstændig r.m.s.\r"+
                  "BUTTON=Knap\r"+
                  "START AT MIN. VALUE=Start ved min. værdi\r"+
                  "EXECUTE !=Udfør !\r"+
                  "IMAG. SYMBOL=Imag. symbol\r"+
                  "SELF STACK=Selvstablende\r"+
                  "SIDE LINES=Sidelinier\r"+
                  "EXPORT DIALOG=Eksport dialog\r"+
                  "POINT COLORS=Punkt farver\r"+
                  "OUTLINE GRADIENT=Konturhældning\r"+
                  "EXP.TREND=Forv. tendens\r"+
                  "TREND=Tendens\r"+
                  "FINANCIAL=Finansiel\r"+
                  "STATS=Statistik\r"+
                  "RADIAL=Radiær\r"+
                  "BALANCE=Balance\r"+
                  "RADIAL OFFSET=Radiær udgangspunkt\r"+
                  "DRAG POINT=Træk punkt\r"+
                  "COVER=Cover\r"+
                  "VALUE SOURCE=Værdikilde\rCLIP TEXT=Klip tekst\r"+
                  "FILTERS=Filtre\r"+
                  "ANTI-ALIAS=Anti-alias\r"+
                  "REGION=Område\r"+
                  "WHOLE CHART=Hele diagrammet\r"+
                  "AXES RECTANGLE=Akse rektangel\r"+
                  "TREAT NULLS=Behandel NULLS\r"+
                  "DONT PAINT=Mal ikke\r"+
                  "SKIP=Spring over\r"+
                  "50%=50%\r"+
                  "ONE MICROSECOND=Et mikrosekund\r"+
                  "0X0=0X0\r"+
                  "BANNER=Banner\r"+
                  "SCROLL DELAY=Forsink sacroll\r"+
                  "BLINK DELAY ON=Forsink blink slået til\r"+
                  "BLINK DELAY OFF=Forsink blink slået fra\r"+
                  "SCROLL DIRECTION=ScrollRetning\r"+
                  "BLINK=Blink\r"+
                  "RIGHT TO LEFT=Højre til venstre\r"+
                  "LEFT TO RIGHT=Venstre til højre\r"+
                  "SLANT CUBE=Kube drejning\r"+
                  "INVERT. ARROW=Invert. pil\r"+
                  "INVERT. CONE=Invert. kegle\r"+
                  "TICK LINES=Liniemærker\r"+
                  "% BAR DEPTH=% bar dybte\r"+
                  "PREVIEW=Vis udskrift\r"+
                  "LOWER=Lavere\r"+
                  "METAL=Metal\r"+
                  "WOOD=Træ\r"+
                  "STONE=Sten\r"+
                  "CLOUDS=Skyer\r"+
                  "GRASS=Gras\r"+
                  "SNOW=Sne\r"+
                  "HEXAGON=Hexagon\r"+
                  "HIGH-LOW=Høj-lav\r"+
                  "COLOR STYLE=Farvestil\r"+
                  "RELATIVE TO OPEN=Relativ til åben\r"+
                  "RELATIVE TO PREVIOUS CLOSE=Relativ til forgående luk\r"+
                  "VIEW=Vis\r"+
                  "EDIT COLOR=Editer farver\r"+
                  "MAKE NULL POINT=Lav NULL punkter\r"+
                  "APPEND ROW=Tilføj række\r"+
                  "TEXT FONT=Skrifttype\r"+
                  "VIEW SERIES NAMES=Vis serienavn\r"+
                  "VIEW SERIES GROUPS=Vis seriegruppe\r"+
                  "CHART THEME SELECTOR=Diagram temaudvælger\r"+
                  "THEMES=Tema\r"+
                  "COLOR PALETTE=Farvepalette\r"+
                  "VIEW 3D=Vis 3D\r"+
                  "MARGIN %=Margin %\r"+
                  "DRAW BEHIND AXES=Tegn bagved akse\r"+
                  "GRID EVERY=Ethvet gitter\r"+
                  "PLANE=Flade\r"+
                  "DATE PERIOD=Datoperiode\r"+
                  "TIME PERIOD=Tidsperiode\r"+
                  "FILLED=Udfyldt\r"+
                  "INDEX=Indeks\r"+
                  "UP TO VALUE=Op til værdi\r"+
                  "EMPTY=Tom\r"+
                  "DENSITY=Tæthed\r"+
                  "AT SEGMENTS=Ved segment\r"+
                  "FONT COLOR LEVEL=Skrifttypefarve level\r"+
                  "ANTI OVERLAP=Anti overlap\r"+
                  "AT BOTTOM=Ved bunden\r"+
                  "MOUSE=Mus\r"+
                  "SCOPE SIZE=Skeens størrelse\r"+
                  "SCOPE STYLE=Skeens stil\r"+
                  "SCOPE=Ske\r"+
                  "CAMERA=Kamera\r"+
                  "SNAP STYLE=Snup stil\r"+
                  "USE SERIES Z=Brug Z serier\r"+
                  "CLICK TOLERANCE=Tolerance på tryk\r"+
                  "CALCULATE=Beregn\r"+
                  "DISPLAY=Vis\r"+
                  "POLYNOMY=Polynomi\r"+
                  "DEGREE=grad\r"+
                  "DATATABLE EDITOR=Datatabeleditor\r"+
                  "ROWS=Rækker\r"+
                  "COLUMNS=Kolonner\r"+
                  "HIDE SERIES AT EDITOR=Skjul serie ved editor\r"+
                  "SELECT NEW LINES=Vælg nye linier\r"+
                  "HORIZ. PARALLEL=Horis. parallel\r"+
                  "VERT. PARALLEL=Vert. parallel\r"+
                  "EXCEL FILE=Excel fil\r"+
                  "WORKSHEET=Ark\r"+
                  "VALUES RANGE=Rækkevide for værdier\r"+
                  "FROM=Fra\r"+
                  "LABELS RANGE=Rækkevide for labels\r"+
                  "INITIAL DELAY=Forsinkelse i udgangspunktet\r"+
                  "FADE=Fade\r"+
                  "FADE IN=Fade ind\r"+
                  "FADE OUT=Fade ud\r"+
                  "SCALED=Skaleret\r"+
                  "NUMERIC FORMAT=Numerisk format\r"+
                  "M/D/YYYY=M/D/ÅÅÅÅ\r"+
                  "H:MM AMPM=T:MM AMPM\r"+
                  "DATE TIME=Dato tid\r"+
                  "GEOGRAPHIC=Geografi\r"+
                  "DECIMALS=Decimaler\r"+
                  "FIXED=Fast\r"+
                  "THOUSANDS=Tusinder\r"+
                  "CURRENCY=Valuta\r"+
                  "VIEWS=visninger\r"+
                  "SHOW ALL LABELS=Vis alle labels\r"+
                  "ALTERNATE=Skifte\r"+
                  "FONTS=Skrifttyper\r"+
                  "ZOOM ON UP LEFT DRAG=Zoom slået til ved venstre træk\r"+
                  "SPOT=Punkt\r"+
                  "FIXED POSITION=Fast position\r"+
                  "SET DIRECTION=Sæt retning\r"+
                  "ANTI-ALIAS LINES=Anti-alias linier\r"+
                  "SERIES GROUPS=Seriegruppe\r"+
                  "NO CHECK BOXES=Ingen checkboks\r"+
                  "RADIO BUTTONS=Radioknapper\r"+
                  "AUTO SCALE AXIS=Autoskaler akser\r"+
                  "NO PAGES=Ingen sider\r"+
                  "BACK IMAGE INSIDE=baggrundsbillede inden i\r"+
                  "Z DATETIME=Z datotid\r"+
                  "SHOW IN THIS EDITOR=Vis i denne editor\r"+
                  "TEXT ALIGN=Tekstjustering\r"+
                  "SERIES TITLE=Serietitel\r"+
                  "VERT. MARGIN=Vert. margin\r"+
                  "REMOVE=Fjern\r"+
                  "AUTO HIDE=Auto skjul\r"+
                  "PASPARTOU=Paspatou\r"+
                  "GOLD=Guld\r"+
                  "SILVER=Sølv\r"+
                  "CHERRY=Kirsebær\r"+
                  "MODERN=Moderne\r"+
                  "PINE=Fyr\r"+
                  "CHANGE COLOR=Skift farve\r"+
                  "GALLERY=Galleri\r"+
                  "LEGEND EVERY=Enhver tekst\r"+
                  "CUSTOM PALETTES=Brugervalgte paletter\r"+
                  "INVERTED GRAY=Inverterede grå\r"+
                  "RAINBOW=Regnbue\r"+
                  "VICTORIAN=Victoriansk\r"+
                  "PASTELS=Pastel\r"+
                  "CLASSIC=Klassisk\r"+
                  "WIN. XP=Win. XP\r"+
                  "MAC OS=Mac OS\r"+
                  "WIN. VISTA=Win. Vista\r"+
                  "FAST BRUSH=Hurtig pensel\r"+
                  "HIDE CELLS=Skjul celler\r"+
                  "BANDS PEN=båndpen\r"+
                  "TEECHART LIGHTING=Teechart lyssætning\r"+
                  "LINEAR=Lineær\r"+
                  "SPOTLIGHT=Spotlight\r"+
                  "ZOOM %=Zoom %\r"+
                  "SHAPE INDEX=Formindeks\r"+
                  "CLOSED=Lukkede\r"+
                  "HIDE DELAY=Skjul visning\r"+
                  "AVERAGE=Gennemsnit\r"+
                  "DESIGN TIME OPTIONS=Designtime valgmuligheder\r"+
                  "LANGUAGE=Sprog\r"+
                  "CHART GALLERY=Diagramgalleri\r"+
                  "CHART EDITOR=Diagrameditor\r"+
                  "NEW CHART=Nyt diagram\r"+
                  "MODE=Modus\r"+
                  "REMEMBER SIZE=Husk størrelse\r"+
                  "REMEMBER POSITION=Husk position\r"+
                  "TREE MODE=Tree modus\r"+
                  "DEFAULT THEME=Standard tema\r"+
                  "TEECHART DEFAULT=Teechart standard\r"+
                  "BUSINESS=Forretning\r"+
                  "BLUES=Blues\r"+
                  "DADES=Dades\r"+
                  "MULTIPLE PIES=Flere cirkeldiagrammer\r"+
                  "3D GRADIENT=3D gradient\r"+
                  "DISABLE=Slå fra\r"+
                  "COLOR EACH SLICE=Farvelæg hver del\r"+
                  "CALLOUT LEG SIZE=Talebobel størrelse\r"+
                  "VERTICAL CENTER CALLOUT=Vertikal center for talebobel\r"+
                  "BASE LINE=Basislinie\r"+
                  "INERTIA=Inertia\r"+
                  "ACCELERATION=Acceleration\r"+
                  "MAX. STEP=Maks. skridt\r"+
                  "THUMB=Miniature\r"+
                  "AUTO-REPEAT=Auto-gentag\r"+
                  "BACK COLOR=Baggrundsfarve\r"+
                  "THUMB 1=Miniature 1\r"+
                  "THUMB 2=Miniature 2\r"+
                  "THUMB 3=Miniature 3\r"+
                  "HANDLES=Handles\r"+
                  "ALLOW RESIZE CHART=Tillad omformning af diagram\r"+
                  "LOOP=Loop\r"+
                  "ONE WAY=Ensrettede\r"+
                  "CIRCULAR=Cirkulær\r"+
                  "DRAW BEHIND SERIES=Tegn bagved serier\r"+
                  "BOUNDS=Grænse\r"+
                  "INFO=Info\r"+
                  "CURVE FITTING=Kurvetilpasning\r"+
                  "TEXT EDITOR=Teksteditor\r"+
                  "LOAD..=Hent..\r"+
                  "RENAME=Omdøb\r"+
                  "CELL=Celle\r"+
                  "ROW=Række\r"+
                  "COLUMN=Kolonne\r"+
                  "SVG OPTIONS=Valgmulighed for SVG\r"+
                  "TEXT ANTI-ALIAS=Tekst anti-aliase\r"+
                  "LEGEND SYMBOL EDITOR=Tekstsymbol editor\r"+
                  "ABOUT TEECHART PRO V8.00=Om TeeChart Pro V8.00\r"+
                  "TEECHART PRO V8.00=TeeChart Pro V8.00\r"+
                  "THEME=Tema\r"+
                  "NÆSTE >=Næste >\r"+
                  "TEXT QUOTES=Tekstanførelsestegn\r"+    
                  "NAME=Navn\r"+
                  "ITALIC=Kursiv\r"+
                  "BOLD=Fed\r"+
                  "STRIKEOUT=Overstreg\r"+
                  "UNDERLINE=Understreg\r"+
                  "ADX=ADX\r"+
                  "BOLLINGER=Bollinger\r"+
                  "CORRELACIò=Korrelation\r"+
                  "DIVIDER=Divider\r"+
                  "EXP. GENNEMSNIT=Eksp. gennemsnit\r"+
                  "EXP.FLYT.GENMS.=Eksp. flyt. genms.\r"+
                  "FLYTENDE GENMS.=Flytte genm.\r"+
                  "GENNEMSNIT=Gennemsnit\r"+
                  "KOMPRIMERING=Komprimering\r"+
                  "KRYDS PUNKTER=Krydspunkter\r"+
                  "KUMULATIV=Kumulativ\r"+
                  "KURVE TILPASNING=Kurvetilpasning\r"+
                  "LUK LOKATION VæRDI=Luk lokationsværdi\r"+
                  "PERIMETRE=Perimetre\r"+
                  "PRODUKT KANAL INDEKS=Produkt kanal indeks\r"+
                  "REDUCCIó=Reducer\r"+
                  "SAR=Sar\r"+
                  "SUBSET=Delmængde\r"+
                  "TæLLER=Tæller\r"+
                  "UDFøRELSE=Udførelse\r"+
                  "UDGLATNING=Udglatning\r"+
                  "VARIANçA=Varians\r"+
                  "VED BALANCE VOLUMEN=Ved balance volumen\r"+
                  "VOLUMEN OSCILLATOR=Volumen oscillator\r"+
                  "(ALLE)=(alle)\r"+
                  "ANDRE=Andre\r"+
                  "DIAGONAL UP=Diagonal op\r"+
                  "DIAGONAL DOWN=Diagonal ned\r"+
                  "DIRECTIONS=Retning\r"+
                  "SUBGRADIENT=Subgradient\r"+
                  "ACE=Ace\r"+
                  "CARIBE SUN=Caribisk sol\r"+
                  "CLEAR DAY=Klar dag\r"+
                  "DESERT=Ørken\r"+
                  "FARM=Bondegård\r"+
                  "FUNKY=Funky\r"+
                  "GOLF=Golf\r"+
                  "HOT=Hed\r"+
                  "NIGHT=Nat\r"+
                  "PASTEL=PAstel\r"+
                  "SEA=Sø\r"+
                  "SEA 2=Sø 2\r"+
                  "SUNSET=Solopgang\r"+
                  "TROPICAL=Tropisk\r"+
                  "HORIZ=Horis\r"+
                  "HIDE TRIANGLES=Skjul trekanter\r"+
                  "FILE NAME=Filnavn\r"+
                  "FRAME: 0=Ramme: 0\r"+
                  "PLAY=Afspil\r"+
                  "IMAGE TOOL=Billedeværktøj\r"+
                  "WALL=Væg\r"+
                  "MSEC PER FRAME=Msek pr ramme\r"+
                  "LABEL2=Label2\r"+
                  "NO COMPRESSION=Ingen komprimering\r"+
                  "HIGHEST=Højeste\r"+
                  "VERY HIGH=Meget høj\r"+
                  "MEDIUM=Mellem\r"+
                  "RECORD=Optag\r"+
                  "LFRAME=Vramme\r"+
                  "STOP=Stop\r"+
                  "CONE PERCENT=Kegle procent\r"+
                  "GRADIENT DIRECTION=Gradiant retning\r"+
                  "BRUSH BACK CLEAR=Rens pensel tilbage\r"+
                  "MIRROR ANGLES=Spejl vinkler\r"+
                  "MIRRORED=Afspejlet\r"+
                  "XML DATA=XML data\r"+
                  "LOAD MODE=Hente modus\r"+
                  "APPEND=Tilføj";
      }
    }
    #endregion TeeCreateDanish

    #region TeeSetDanish
    /// <summary>
    /// Entry point that makes Danish the active language. It builds the list if needed, publishes
    /// it, rewrites the message fields and sets two flags. Calling it again repeats the same writes
    /// but reuses the existing list, so repeated calls end in the same state as one call.
    /// </summary>
    public static void TeeSetDanish() {
      // Must come first. The next line publishes TeeDanishLanguage, which would still be null if
      // the list had not been built.
      TeeCreateDanish();
      // Assigns a reference, not a copy, so TeeConst.TeeLanguage and TeeDanishLanguage point to
      // the same list object. Any change made through either field shows up through the other.
      TeeConst.Units.TeeConst.TeeLanguage = TeeDanishLanguage;
      // Runs after the list is published, so the caption list and the message fields become Danish
      // in the same call. This is the only call to TeeDanishConstants in this class.
      TeeDanishConstants();
      // Global TeeConst setting written alongside the language list. It is set to false on every
      // call, whatever value another language setup left in it.
      TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
      // Also global and set on every call. The keys in the Danish list are written in uppercase,
      // and this flag is set to true together with that list.
      TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
    }
    #endregion TeeSetDanish

    #region Finalization
    /// <summary>
    /// Releases the shared list and leaves the field null, so a later TeeCreateDanish call builds a
    /// new one. It is the method passed on as a _FinalizeHandler by the static constructor, and it
    /// is public, so it can also be called directly.
    /// </summary>
    public static void Finalization() {
      // A ref argument must match the parameter's declared type exactly, so the list is first
      // copied into a variable typed object that can be passed by reference.
      object languageList = TeeDanishLanguage;
      // FreeAndNil frees the object the variable refers to and sets the variable to nil, so after
      // this call languageList is null. On a null variable there is nothing to free.
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref languageList);
      // Casting null with as yields null, so the field ends up null whether or not a list existed.
      // This keeps TeeCreateDanish's null test true for the next build.
      TeeDanishLanguage = languageList as Borland.Vcl.TStringList;
    }
    #endregion Finalization

    #region Initialization
      /// <summary>
      /// Called last by the static constructor. Its body is empty, so at present it adds no setup
      /// of its own.
      /// </summary>
      public static void Initialization() {
      }
    #endregion Initialization
  }
} }

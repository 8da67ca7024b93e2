/*
 * Supplies the German user-interface text for the chart library. `TeeSetGerman` is the entry
 * point. It asks `TeeCreateGerman` to build, once, a `TLanguageStrings` table of English-key to
 * German-value lines. It installs that table as `TeeConst.TeeLanguage`. It then runs
 * `TeeGermanConstants`, which overwrites many global message fields in the `TeeConst` and
 * `TeeProCo` units with German text, and finally sets two language flags on `TeeConst`. The static
 * constructor first forces the dependent units to initialize and hands `Finalization` to the
 * Delphi `System` unit as a delegate; `Finalization` releases the table and clears the field. The
 * shared state is the `TeeGermanLanguage` field plus the global fields of `TeeConst` and
 * `TeeProCo`, and whichever language routine writes those fields last decides the text shown.
 */
namespace TeeGerman.Units {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    /// <summary>
    /// Holds only static members: one field, a type initializer and the routines that build, apply
    /// and release the German text.
    /// </summary>
    public sealed class TeeGerman {
        
        /// <summary>
        /// The German lookup table; it stays null until `TeeCreateGerman` builds it. After
        /// `TeeSetGerman` the same object is also referenced from `TeeConst.TeeLanguage`.
        /// `Finalization` sets it back to null.
        /// </summary>
        public static global::TeeTranslate.TLanguageStrings TeeGermanLanguage;
        
        /// <summary>
        /// Because the class declares an explicit static constructor, the runtime runs this body
        /// exactly once, before the first access to any static member. Calling `TeeSetGerman` from
        /// outside therefore first runs every step below.
        /// </summary>
        static TeeGerman() {
            // The runtime treats a request for a class constructor that is already running on the
            // same thread as complete, so this call returns at once and changes nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGerman).TypeHandle);
            // The table starts absent. `TeeCreateGerman` tests for null to decide whether to build
            // it, so the first request always constructs a fresh table.
            TeeGermanLanguage = null;
            // These calls force type initialization of the Delphi `System`, VCL `Classes` and
            // `SysUtils`, `TeeConst` and `TeeProCo` units, in that order, before this unit touches
            // any of their static fields. Without them, an assignment in `TeeGermanConstants`
            // could run before the target unit's own initializer, which could then overwrite the
            // German text with its defaults.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
            // `TeeConst` must be initialized before `TeeGermanConstants` runs, because that method
            // both writes `TeeConst` fields and reads `TeeMsg_TeeExtension` to build three
            // file-format messages.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeConst.Units.TeeConst).TypeHandle);
            // `TeeProCo` receives a large share of the assignments in `TeeGermanConstants`, so its
            // initializer must have finished first; otherwise its defaults could replace the
            // German values afterwards.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TeeProCo.Units.TeeProCo).TypeHandle);
            // Wraps `Finalization` in a `_FinalizeHandler` delegate and passes it to
            // `__na72c6c8fc57917a5275fac75` on the Delphi `System` unit. This step comes after the
            // dependent units are initialized and before this unit's own initialization body runs.
            global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new global::Borland.Delphi._FinalizeHandler(global::TeeGerman.Units.TeeGerman.Finalization));
            // The initialization body is empty, so loading the type alone does not switch the
            // language; the German text only takes effect when `TeeSetGerman` is called.
            TeeGermanUnitInitialization();
        }
        
        /// <summary>
        /// Every statement here is a plain assignment of German text to a static field of
        /// `TeeConst` or `TeeProCo`, replacing whatever those fields held. Nothing is checked or
        /// returned. Several fields are assigned more than once, and because the statements run top
        /// to bottom, the last assignment to a field is the value that remains. Calling the method
        /// again writes the same values again.
        /// </summary>
        internal static void TeeGermanConstants() {
            // Set together with the translated messages. It contains no format placeholders, so
            // callers can show it as it stands.
            global::TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Example Author";
            // The comparisons stated in these validation messages, such as > 0 or between 0 and
            // 100, are only text. The checks themselves are made by the code that raises the
            // message, so changing a number here does not change any limit.
            global::TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Erster Legenden Wert muß > 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Symbolbreite muß zwischen 0 und 100 liegen";
            global::TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Kein ParentChart um Datenquelle zu erlauben";
            // `%s` is a Delphi `Format` placeholder for a string argument. A caller passing a data
            // source name such as Table1 would get `Keine gültige Datenquelle: Table1`. The
            // placeholder must stay when the wording is edited, or the argument no longer fits the
            // text.
            global::TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Keine gültige Datenquelle: %s";
            global::TeeConst.Units.TeeConst.TeeMsg_FillSample = "FillSampleWerte NumWerte müssen > 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Datum/Uhrzeit-Achse kann nicht logarithmisch sein ";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Logarithmus-Achs Min und Max Werte sollten >= 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Label-Abstand % muß größer als 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Achs-Inkrement muß >= 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Kleinster Achswert muß <= Maximum sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Größter Achswert muß >= Minimum sein";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Achs-Logarithmusbase sollte >= 2 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Maximale Werteanzahl pro Seite muß >= 0 sein";
            // Takes two integer arguments in order, the lower bound first. With 0 and 100 the text
            // becomes `3D-Effekt-Prozent muß zwischen 0 und 100 liegen`. Swapping or dropping a
            // `%d` would mismatch the arguments the caller supplies.
            global::TeeConst.Units.TeeConst.TeeMsg_3dPercent = "3D-Effekt-Prozent muß zwischen %d und %d liegen";
            global::TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Zirkelbezüge sind nicht erlaubt";
            global::TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k-Farbdarstellung oder mehr ergibt besseres Aussehen";
            // Two string arguments fill the placeholders left to right. For example, 25 % and 200
            // produce `25 % von 200`.
            global::TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s von %s";
            // The `\r` here is a C# escape for a carriage return, so this value carries a line
            // break between the first argument and the rest; unlike the previous message, the
            // words after the break are left in English.
            global::TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rof %s";
            // Numeric format patterns rather than messages: `#` marks an optional digit, `0` a
            // required digit, and the dot the decimal position. Keeping them untranslated keeps
            // the number layout unchanged.
            global::TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
            // In a Delphi `FormatFloat` pattern, the comma asks for thousands grouping and `.###`
            // for up to three decimals. The value 1234.5678 becomes 1,234.568, or 1.234,568 when
            // the locale's separators are German.
            global::TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
            // The double-quoted part is copied literally into the output, and `E+0` asks for an
            // exponent with an explicit sign, giving a scientific-style layout.
            global::TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Achs-Titel";
            global::TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Achs-Labels";
            global::TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Aktualis.-Interval muß zwischen 0 und 60 liegen";
            // Error text shown when a series would be made its own parent chart. It is plain text
            // with no placeholders.
            global::TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Series.ParentChart bin ich nicht selbst!";
            // Gallery captions for the basic series types. Bar and horizontal bar are deliberately
            // different German words, Säule and Balken, so the two entries stay distinguishable in
            // the gallery.
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linie";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Punkt";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Fläche";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Säule";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Balken";
            global::TeeConst.Units.TeeConst.TeeMsg_Stack = "Stapel";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Kreis";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Rund";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Schnelle Linie";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Horiz Linie";
            // Eight sample category names, numbered 1 to 8, used as labels for sample pie values.
            // They carry no placeholders and can be reworded freely.
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Autos";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefone";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tische";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitore";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lampen";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Tastaturen";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Fahrräder";
            global::TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Stühle";
            // A font face name, not translated text. It is kept as an exact family name because a
            // font is found by name.
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
            // `%s` receives the name of the object being edited, so `Bearbeiten Chart1` results
            // for an object named Chart1.
            global::TeeConst.Units.TeeConst.TeeMsg_Editing = "Bearbeiten %s";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Standard";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Erweitert";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funktionen";
            // The ampersand in a VCL menu or button caption marks the following letter as the
            // keyboard accelerator, so `Chart &bearbeiten...` underlines b. A literal ampersand
            // needs `&&`.
            global::TeeConst.Units.TeeConst.TeeMsg_EditChart = "Chart &bearbeiten...";
            global::TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Seitenansicht...";
            global::TeeConst.Units.TeeConst.TeeMsg_ExportChart = "Chart e&xportieren...";
            global::TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Benuterdefinierte Achsen...";
            // Two string placeholders, filled in order by the caller; keep both when rewording.
            global::TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Ungültige Editorklasse: %s";
            global::TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: hat keinen Editor Dialog";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Pfeil";
            global::TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Ende";
            global::TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Nächster >";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
            // Ten sample task names for the Gantt sample data, numbered 1 to 10. Some names, such
            // as Prototyping, Marketing and Test, are left the same in German.
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Entwurf";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototyping";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Entwicklung";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Verkauf";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Test";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Fertigung.";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Nachbesserung";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Neuerscheinung";
            global::TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Bankgeschäft";
            global::TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Reihenname ändern";
            global::TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Neuer Reihenname:";
            global::TeeConst.Units.TeeConst.TeeMsg_DateTime = "Datum/Uhrzeit";
            global::TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Obere Achse";
            global::TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Untere Achse";
            global::TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Linke Achse";
            global::TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Rechte Achse";
            // A confirmation prompt where `%s` receives the name of the item about to be removed.
            global::TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "%s entfernen?";
            global::TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "Datum/Uhrzeit For&mat:";
            global::TeeConst.Units.TeeConst.TeeMsg_Default = "Standard";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "Werte For&mat:";
            global::TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maximum";
            global::TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum";
            global::TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Gewünschtes %s Inkrement";
            global::TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Ungenauer Wert. Ursache: %s";
            // The bracketed parts describe the input layout the user is expected to type. The
            // `hh:nn:ss` letters follow Delphi time-format notation, where `nn` means minutes.
            global::TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Eingabe [Anzahl der Tage] [hh:nn:ss]";
            global::TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Änderung Ausführen?";
            global::TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Gewählte Reihen)";
            global::TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Aktualisiere Daten";
            // Stored as text even though the content is numeric; any code that needs the number
            // has to convert the string, so the value must stay a valid integer literal.
            global::TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
            // Also numeric text. Putting anything but digits here would make a conversion by the
            // reader fail.
            global::TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "425";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Addieren";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Subtrahieren";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Multiplizieren";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Dividieren";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Hoch";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Tief";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Durchschnitt";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Form";
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Blase";
            // The German for no function is Kopie, a copy, which matches a series that only copies
            // its source values.
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopie";
            global::TeeConst.Units.TeeConst.TeeMsg_None = "(Kein)";
            // These two values keep the Delphi brace comment form and stay in English.
            global::TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Private declarations }";
            global::TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Public declarations }";
            // Another exact font family name; translating it would name a font that may not exist.
            global::TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
            global::TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Zeigergröße muß größer als Null sein";
            global::TeeConst.Units.TeeConst.TeeMsg_About = "&Über TeeChart...";
            // The `tc`-prefixed fields in `TeeConst` are overwritten in the same way as the
            // `TeeMsg_` fields.
            global::TeeConst.Units.TeeConst.tcAdditional = "Zusätzlich";
            global::TeeConst.Units.TeeConst.tcDControls = "Data Datenkontrolle";
            global::TeeConst.Units.TeeConst.tcQReport = "QReport";
            global::TeeConst.Units.TeeConst.TeeMsg_DataSet = "Datensatz";
            global::TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Datensatz:";
            global::TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Einzelner Datensatz";
            global::TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&Datenquelle:";
            global::TeeConst.Units.TeeConst.TeeMsg_Summary = "Zusammenfassung";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Funktionsperiode sollte >= 0 sein";
            global::TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Geschäftlich";
            global::TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart Assistent";
            global::TeeConst.Units.TeeConst.TeeMsg_ClearImage = "&Löschen";
            global::TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "&Suchen in...";
            global::TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Sind Sie sicher, daß Sie TeeChart Wizard verlassen möchten?";
            global::TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Feld %s existiert nicht";
            global::TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Tiefenachse";
            global::TeeConst.Units.TeeConst.TeeMsg_PieOther = "Andere";
            // Literal sample texts that read the same in every language.
            global::TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
            global::TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
            // Axis and value-list names. Single letters such as X and Y are kept unchanged.
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pie";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Kreis";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Winkel";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Start";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Ende";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "Nächste Arbeit";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radius";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "EndeX";
            global::TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "EndeY";
            global::TeeConst.Units.TeeConst.TeeMsg_Legend = "Legende";
            global::TeeConst.Units.TeeConst.TeeMsg_Title = "Titel";
            global::TeeConst.Units.TeeConst.TeeMsg_Foot = "Fußzeile";
            global::TeeConst.Units.TeeConst.TeeMsg_Period = "Periode";
            // `TeeProCo.TeeMsg_PeriodRange` is assigned again further down with a longer message,
            // so this first value is overwritten before the method returns.
            global::TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Periodenbereich";
            global::TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Berechne %s alle:";
            global::TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Kleine Punkte";
            // Built by concatenation at call time: the current value of
            // `TeeConst.TeeMsg_TeeExtension` is read now. If that field held tee, the message
            // would be `Ungültiger Chart in *.tee File`. A later change to the extension field
            // does not update these three strings.
            global::TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Ungültiger Chart in *." + global::TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " File";
            global::TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Falsches *." + global::TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " file Format";
            global::TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Leerer *." + global::TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " file";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Chart Achse";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Chart Axes Eigenschaften und Ereignisse";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Chart Wände";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Chart Walls Eigenschaften und Ereignisse";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Chart Titel";
            global::TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Chart Titles Eigenschaften und Ereignisse";
            global::TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Chart 3D";
            global::TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Chart 3D Eigenschaften und Ereignisse";
            // The trailing space is part of the value, so text that a caller appends directly
            // after it stays separated.
            global::TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Extra ";
            global::TeeConst.Units.TeeConst.TeeMsg_Series = "Reihe";
            global::TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Reihe...";
            // Page indicator with two integer arguments: current page, then total. With 2 and 5 it
            // reads `Seite 2 von 5`.
            global::TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Seite %d von %d";
            // A single integer argument; for 2048 the text is `2048 bytes`.
            global::TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes";
            global::TeeConst.Units.TeeConst.TeeMsg_First = "Erster";
            global::TeeConst.Units.TeeConst.TeeMsg_Prior = "Vorheriger";
            global::TeeConst.Units.TeeConst.TeeMsg_Next = "Nächster";
            global::TeeConst.Units.TeeConst.TeeMsg_Last = "Letzter";
            global::TeeConst.Units.TeeConst.TeeMsg_Insert = "Einfügen";
            global::TeeConst.Units.TeeConst.TeeMsg_Delete = "Löschen";
            // `TeeProCo.TeeMsg_Edit` gets `Edit` here, but a later assignment in this method
            // replaces it with Bearbeiten, which is the value left after the call.
            global::TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edit";
            global::TeeConst.Units.TeeConst.TeeMsg_Post = "Setzen";
            // Cancel and Delete both receive the same German word here, so the two actions show
            // identical captions.
            global::TeeConst.Units.TeeConst.TeeMsg_Cancel = "Löschen";
            global::TeeConst.Units.TeeConst.TeeMsg_All = "(alle)";
            global::TeeConst.Units.TeeConst.TeeMsg_Index = "Index";
            global::TeeConst.Units.TeeConst.TeeMsg_Text = "Text";
            global::TeeConst.Units.TeeConst.TeeMsg_AsBMP = "als &Bitmap";
            // Dialog filter strings are pairs of description and wildcard pattern separated by
            // `|`. This value is one pair, so a file dialog shows the description and lists
            // `*.bmp` files.
            global::TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
            global::TeeConst.Units.TeeConst.TeeMsg_AsEMF = "als &Metafile";
            // Two description-pattern pairs joined by `|`, giving a dialog two selectable entries:
            // one for `*.emf` and one for `*.wmf`. The pipes must stay in place, or the pairs fall
            // out of step.
            global::TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Erhöhte Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
            global::TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Eigenschaft Untergrund ist nicht in Export-Format gesetzt";
            global::TeeConst.Units.TeeConst.TeeMsg_Normal = "Normal";
            global::TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Keine Grenze";
            global::TeeConst.Units.TeeConst.TeeMsg_Dotted = "Gepunktet";
            global::TeeConst.Units.TeeConst.TeeMsg_Colors = "Farben";
            global::TeeConst.Units.TeeConst.TeeMsg_Filled = "Gefüllt";
            global::TeeConst.Units.TeeConst.TeeMsg_Marks = "Marks";
            global::TeeConst.Units.TeeConst.TeeMsg_Stairs = "Treppen";
            global::TeeConst.Units.TeeConst.TeeMsg_Points = "Punkte";
            global::TeeConst.Units.TeeConst.TeeMsg_Height = "Höhe";
            global::TeeConst.Units.TeeConst.TeeMsg_Hollow = "Hohl";
            global::TeeConst.Units.TeeConst.TeeMsg_Point2D = "Punkt 2D";
            global::TeeConst.Units.TeeConst.TeeMsg_Triangle = "Dreieck";
            global::TeeConst.Units.TeeConst.TeeMsg_Star = "Stern";
            global::TeeConst.Units.TeeConst.TeeMsg_Circle = "Kreis";
            global::TeeConst.Units.TeeConst.TeeMsg_DownTri = "Kopfst. Dreieck";
            global::TeeConst.Units.TeeConst.TeeMsg_Cross = "Kreuz";
            global::TeeConst.Units.TeeConst.TeeMsg_Diamond = "Diamant";
            // `TeeConst.TeeMsg_NoLines` is set again later in this method to a singular form, and
            // that later value is what remains.
            global::TeeConst.Units.TeeConst.TeeMsg_NoLines = "Keine Linien";
            global::TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Stapel 100%";
            global::TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Pyramide";
            global::TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Ellipse";
            global::TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Kopfst. Pyramide";
            global::TeeConst.Units.TeeConst.TeeMsg_Sides = "Seiten";
            global::TeeConst.Units.TeeConst.TeeMsg_SideAll = "Alle Seiten";
            global::TeeConst.Units.TeeConst.TeeMsg_Patterns = "Muster";
            global::TeeConst.Units.TeeConst.TeeMsg_Exploded = "Explodiert";
            global::TeeConst.Units.TeeConst.TeeMsg_Shadow = "Schatten";
            global::TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Halbkreis";
            global::TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Rectangle";
            global::TeeConst.Units.TeeConst.TeeMsg_VertLine = "Vert.Linie";
            global::TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Horiz.Linie";
            global::TeeConst.Units.TeeConst.TeeMsg_Line = "Linie";
            global::TeeConst.Units.TeeConst.TeeMsg_Cube = "Würfel";
            global::TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Diag.Kreuz";
            global::TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Kann Temp-Ordner nicht finden";
            global::TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Kann kein Temp-File erstellen";
            // `%d` receives a numeric error code from the mail call; the rest of the message is
            // fixed.
            global::TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Kann TeeChart nicht versenden. Mapi Fehler: %d";
            // Two integer arguments: the offending index, then the highest valid index. Index 12
            // with 9 gives `WerteIndex 12 außerhalb der Grenzen (0 bis 9).`
            global::TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Reihen Löschen: WerteIndex %d außerhalb der Grenzen (0 bis %d).";
            // These export captions keep the English word `as` but still use `&` to choose the
            // accelerator letter, for example J in `as &JPEG`.
            global::TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "as &JPEG";
            // Each image filter is a single description-pattern pair in the same `|` format as the
            // bitmap filter above.
            global::TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG-Dateien (*.jpg)|*.jpg";
            global::TeeConst.Units.TeeConst.TeeMsg_AsGIF = "as &GIF";
            global::TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF-Dateien (*.gif)|*.gif";
            global::TeeConst.Units.TeeConst.TeeMsg_AsPNG = "as &PNG";
            global::TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG-Dateien (*.png)|*.png";
            global::TeeConst.Units.TeeConst.TeeMsg_AsPCX = "as PC&X";
            global::TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX-Dateien (*.pcx)|*.pcx";
            global::TeeConst.Units.TeeConst.TeeMsg_AsVML = "as &VML (HTM)";
            global::TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "VML-Dateien (*.htm)|*.htm";
            // Left in English; the ampersand makes L the accelerator key.
            global::TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Language...";
            // From here on most assignments go to `TeeProCo` fields: gallery names, function names
            // and messages for the extended series types.
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polar";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Kurs";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Band";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Oberfläche";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Kontur";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "Punkt 3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Netz";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Ring";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Cursor";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Säule 3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Großer Kurs";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Linie Punkt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogramm";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Wasserfall";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Windrose";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Uhr";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "Farbgitter";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "BoxPlot";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz.BoxPlot";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Säulen Verb.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Schmidt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Pyramide";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Plan";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolumePipe = "VolumePipe";
            // The range 1 to 20 is written into the text itself with no placeholders. The limit is
            // enforced elsewhere, so the two must be kept in step by hand.
            global::TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Polynomial-Grad muß zwischen 1 and 20 liegen";
            // One integer placeholder, the upper bound: with 5 the text ends `zwischen 1 und 5
            // liegen`.
            global::TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Antwort Vektor Index muß zwischen 1 und %d liegen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Verknüpfung kann nicht verarbeitet werden";
            // This second assignment to `TeeMsg_PeriodRange` replaces the earlier short caption,
            // so after the method only this validation message remains in that field.
            global::TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Periodenbereich muß >= 0 sein";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Exp. Durchschnitt muß zwischen 0 und 1 liegen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Fehler Balken";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Fehler";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Hoch-Tief";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momentum";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Momentum Div";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Exp.Durchschn.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Gleit.Durchschn.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Exp.Gleit.Durchschn.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Ausgleichskurve";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Exp.Trend";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log.Trend";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Anwachsend";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std.-Abweichung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Quadratwurzel";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stochastik";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Zählen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "TeeChart Öffnen...";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "TeeChart Speichern...";
            global::TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro Dateien";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Andere";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Statistiken";
            // `%s` receives the name of the editor form that could not be located.
            global::TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Reihen Editor Form nicht gefunden: %s";
            // Two arguments in order: an integer error code, then the address string. Code 404
            // with an address produces `Fehler Code: 404 herunterladen Chart von URL: ` followed
            // by that address.
            global::TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Fehler Code: %d herunterladen Chart von URL: %s";
            global::TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Fehler code: %d herunterladen Reihen Daten von URL: %s";
            global::TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Datum";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Öffnen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Hoch";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Tief";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Schließen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Abweichung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StdFehler";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Gitter 3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Anzahl Bezier-Punkte sollte > 1 sein";
            // The `TeeCommanMsg_` fields are a separate group in `TeeProCo`, holding captions and
            // status texts for interactive chart commands such as rotate, move, zoom and depth.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normal";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Optionen";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Drucken";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopieren";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Speichern";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
            // Two integer arguments followed by a literal degree sign. The values 30 and 15
            // produce `Rotation: 30° Blickwinkel: 15°`.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotation: %d° Blickwinkel: %d°";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Drehen";
            // Two integer offsets, horizontal then vertical, each inserted where its `%d` stands.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Horiz.Grenze: %d Vert.Grenze: %d";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Verschieben";
            // `%%` is the `Format` escape for one literal percent sign, so a value of 150 shows as
            // `Zoom: 150 %`. A single `%` here would be read as the start of a new placeholder.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Zoom: %d %%";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Zoom";
            // Same escape as the zoom text: 40 gives `3D: 40 %`.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Tiefe";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Chart";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Hintergrund";
            // `%s` receives the name of the mouse button or key to drag with.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Zieh %s zum Drehen";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Zieh %s zum Verschieben";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Zieh %s zum Zoom";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Zieh %s für Vorheriges 3D";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Zieh linke Taste für Zoom, rechte Taste für Scroll";
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Zieh Kreisausschnitt zur Vergrößerung";
            // Two integers: the slice index and its exploded percentage, ending in an escaped
            // percent sign. Slice 2 at 30 gives `Scheibe: 2 Explodiert: 30 %`.
            global::TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Scheibe: %d Explodiert: %d %%";
            // The minimum of 4 points is stated in the text only; the triangle surface code raises
            // this message and owns the actual check.
            global::TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Anzahl der Punkte muß >= 4 sein";
            global::TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Alle kolineare Datenpunkte";
            global::TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Ähnliche Punkte - kann nicht ausführen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Dreieckige Oberfl.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Alle Reihen";
            // This is the final value of `TeeProCo.TeeMsg_Edit`, replacing the English word
            // assigned earlier.
            global::TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Bearbeiten";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Finanzen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Cursor";
            global::TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Zieh-Marker";
            global::TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Achspfeile";
            global::TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Linie zeichnen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Nächster Punkt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Farbbreite";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Farbige Linie";
            global::TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Drehen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Bild";
            global::TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Tip-Marker";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Kann Vorgänger nicht löschen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Load = "Laden...";
            global::TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Keine Reihe ausgewählt";
            // Category names and captions for chart and series actions. Each action comes as a
            // caption with an `&` accelerator and a separate hint text with none.
            global::TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Chart";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Chart Reihe";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Umschalten 2D / 3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktiv";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Zeig / Versteck Reihe";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Chart bearbeiten";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Bearbeiten...";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "In Zwischenablage kopieren";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopieren";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Vorschau drucken";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Drucken...";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Zeig / Versteck Achse";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Achse";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Zeig / Versteck Gitter";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Gitter";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Zeig / Versteck Legende";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legende";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Reihe Bearbeiten";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Zeig / Versteck Reihen-Marks";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Marks";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Chart speichern";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Speichern...";
            // Candle display options. The abbreviated words are kept short as written; their
            // length is not checked here.
            global::TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Säule";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Keine Eröf.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Kein Schluß";
            // The final value of `TeeConst.TeeMsg_NoLines`, replacing the plural form set earlier.
            // `TeeProCo.TeeMsg_NoLine` below is a different field.
            global::TeeConst.Units.TeeConst.TeeMsg_NoLines = "Keine Linie";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Keine Hoch";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Keine Tief";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Farbbreite";
            global::TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Drahtnetz";
            global::TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Punktnetz";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Positionen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Kein Gitter";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Kein Punkt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Keine Linie";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Labels";
            global::TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Kein Kreis";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linie";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Border = "Grenze";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Widerstand";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reactance";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Column = "Column";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Trenner";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Trichter";
            // A numeric format pattern with two fixed decimals, not a translated phrase, so it
            // stays as written.
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00%";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Überschreitet Quote";
            // The leading space is part of the value, so if this text is appended directly to
            // other text, the two stay separated by one space.
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " innerhalb Quote";
            // Also starts with a space, for the same reason as the previous phrase.
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " oder unter der Quote";
            global::TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Kalender";
            global::TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaPunkt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "Bildpunkt";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "Bildersäule";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "Reihentext: Feldindex sollte größer als Null sein.";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Ursprung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Transparenz";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Box = "Box";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
            global::TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
            global::TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Seitennummer";
            global::TeeConst.Units.TeeConst.TeeMsg_TextFile = "Textdatei";
            // `TeeProCo.TeeMsg_DragPoint` is assigned again a few statements later with a plural
            // wording, which is the value that remains.
            global::TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Punkt ziehen";
            // Kept as untranslated identifiers, spelled as single words exactly as written.
            global::TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
            global::TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
            global::TeeConst.Units.TeeConst.TeeMsg_Gradient = "Übergang";
            global::TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Möchten Sie %s speichern?";
            // Final value of `TeeMsg_DragPoint`, replacing the singular form.
            global::TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Punkte ziehen";
            global::TeeConst.Units.TeeConst.TeeMsg_Property = "Eigenschaft";
            global::TeeConst.Units.TeeConst.TeeMsg_Value = "Wert";
            global::TeeConst.Units.TeeConst.TeeMsg_Yes = "Ja";
            global::TeeConst.Units.TeeConst.TeeMsg_No = "Nein";
            global::TeeConst.Units.TeeConst.TeeMsg_Image = "(Bild)";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)";
            global::TeeConst.Units.TeeConst.TeeMsg_AsPDF = "als &PDF";
            global::TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "PDF-Dateien (*.pdf)|*.pdf";
            global::TeeConst.Units.TeeConst.TeeMsg_AsPS = "als PostScript";
            global::TeeConst.Units.TeeConst.TeeMsg_PSFilter = "PostScript-Dateien (*.eps)|*.eps";
            // `\r` inserts a carriage return, putting the caption on two lines around that break.
            global::TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Horizontaler\rBereich";
            global::TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Gleiche aufeinander gestapelt";
            global::TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Dunkler Rand";
            global::TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Datenbankordner wählen";
            global::TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Alias:";
            global::TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Verbindung:";
            global::TeeConst.Units.TeeConst.TeeMsg_Apply = "&Anwenden";
            global::TeeConst.Units.TeeConst.TeeMsg_AddNewGroup = "Gruppe hizufügen";
            global::TeeConst.Units.TeeConst.TeeMsg_ChangeGroupName = "Gruppenamen ändern";
            global::TeeConst.Units.TeeConst.TeeMsg_GroupName = "Gruppenname:";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionMedian = "Median";
            global::TeeConst.Units.TeeConst.TeeMsg_FunctionMode = "Modus";
            // `TeeConst.TeeMsg_Options` receives the same text again as the last statement of the
            // method, so the duplicate leaves the value unchanged.
            global::TeeConst.Units.TeeConst.TeeMsg_Options = "&Optionen...";
            global::TeeConst.Units.TeeConst.TeeMsg_DepthTopAxis = "Tiefe oben";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth = "Glätten";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross = "Kreuzungspunkte";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose = "3D Gitter transponieren";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress = "Kompression";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool = "Extra Legend";
            // These function captions also use `\r` to split the name into two parts; two of them
            // keep the English names.
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV = "Standortwert\rschliessen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV = "On Balance\rVolume";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI = "Commodity\rchannel index";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO = "Volume\rOszillator";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimTool = "Reihen-Animation";
            // The ampersand here is part of the name rather than a menu caption, so if the text
            // were used as a caption, `&` would mark an accelerator instead of showing.
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure = "Point & Figure";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Up = "Auf";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Down = "Ab";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GanttTool = "Gantt ziehen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_XMLFile = "XML Datei";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool = "Gitter Band";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf = "Performance";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge = "Maß";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges = "Maße";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ValuesVectorEndZ = "EndZ";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D = "Vektor 3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D = "3D";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower = "Turm";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SingleColor = "Einzelne Farbe";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Cover = "Abdeckung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Cone = "Konus";
            global::TeeProCo.Units.TeeProCo.TeeMsg_PieTool = "Tortenschnitte";
            global::TeeConst.Units.TeeConst.TeeMsg_View2D = "2D";
            global::TeeConst.Units.TeeConst.TeeMsg_Outline = "Umriß";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Stop = "Stop";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Execute = "Ausführen !";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Themes = "Themen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_LightTool = "2D Beleuchtung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_Current = "aktuell";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation = "Beziehuung";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance = "Varianz";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D = "3D-Blasen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram = "Horizontales\rHistogram";
            global::TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter = "Durchmesser";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestTool = "Flächennächster";
            global::TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool = "Achsen scrollen";
            global::TeeProCo.Units.TeeProCo.TeeMsg_RectangleTool = "Rechteck";
            global::TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar = "Polar";
            // WAP bitmap caption and its filter, one description-pattern pair for `*.wbmp`.
            global::TeeProCo.Units.TeeProCo.TeeMsg_AsWapBitmap = "Bitmap WAP";
            global::TeeProCo.Units.TeeProCo.TeeMsg_WapBMPFilter = "Bitmaps WAP (*.wbmp)|*.wbmp";
            global::TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries = "Reihe abschneiden";
            global::TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandTool = "Riehenband";
            // Repeats the earlier assignment with an identical value; the field ends the same
            // either way.
            global::TeeConst.Units.TeeConst.TeeMsg_Options = "&Optionen...";
        }
        
        /// <summary>
        /// Switches the library to German. The order matters: the table must exist before it is
        /// published, and the message fields are overwritten after the table is installed. Because
        /// every field that `TeeGermanConstants` touches is rewritten on each call, calling this
        /// again after another language restores German for those fields; fields that only another
        /// language sets are left as they are.
        /// </summary>
        public static void TeeSetGerman() {
            // Builds the table on the first call and does nothing on later calls. If this ran
            // after the next line, the first call would install a null table.
            TeeGerman.TeeCreateGerman();
            // Publishes the same table object, not a copy, so `TeeConst.TeeLanguage` and
            // `TeeGermanLanguage` refer to one instance until `Finalization` clears this class's
            // field.
            global::TeeConst.Units.TeeConst.TeeLanguage = global::TeeGerman.Units.TeeGerman.TeeGermanLanguage;
            // Replaces the message fields with German text. This reads
            // `TeeConst.TeeMsg_TeeExtension` as it stands at this moment.
            global::TeeGerman.Units.TeeGerman.TeeGermanConstants();
            // Sets two `TeeConst` language options to fixed values. What they change is decided by
            // the code that reads them.
            global::TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
            // Set together with the previous flag on every call, so both always hold these values
            // once the method returns.
            global::TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
        }
        
        /// <summary>
        /// Builds the lookup table lazily. The null test makes repeated calls cheap and keeps one
        /// shared instance, and a table already built is never replaced or refreshed. After
        /// `Finalization` has set the field to null, a later call would build a new one.
        /// </summary>
        public static void TeeCreateGerman() {
            // Only the first caller, or the first after `Finalization`, passes this test; a
            // non-null field skips the construction and the large text assignment.
            if ((global::TeeGerman.Units.TeeGerman.TeeGermanLanguage == null)) {
                // Stored in the static field before its text is filled, so the field already
                // refers to the new object when `Text` is assigned.
                global::TeeGerman.Units.TeeGerman.TeeGermanLanguage = new global::TeeTranslate.TLanguageStrings();
                // Each line of this verbatim string is one KEY=Value pair. The key is an uppercase
                // English caption and the value is its German text, as in `CANCEL=Abbrechen`. Line
                // breaks are kept as written, backslashes are not escapes, and the text ends with
                // a line break, leaving an empty last line. Some keys, for example ANNOTATION and
                // FRAME, appear more than once; which entry a lookup yields is decided inside
                // `TLanguageStrings`.
                global::TeeGerman.Units.TeeGerman.TeeGermanLanguage.Text = @"GRADIENT EDITOR=Verlaufseditor
GRADIENT=Verlauf
DIRECTION=Richtung
VISIBLE=Anzeigen
TOP BOTTOM=Oben Unten
BOTTOM TOP=Unten Oben
LEFT RIGHT=Links Rechts
RIGHT LEFT=Rechts Links
FROM CENTER=Von Mitte
FROM TOP LEFT=Von Oben Links
FROM BOTTOM LEFT=Von Unten Links
OK=Ok
CANCEL=Abbrechen
COLORS=Farben
START=Beginn
MIDDLE=Mitte
END=Ende
SWAP=Tausch
NO MIDDLE=Keine Mitte
TEEFONT EDITOR=Schrift Editor
INTER-CHAR SPACING=Zwischenraum
FONT=Schrift
SHADOW=Schatten
HORIZ. SIZE=Horiz. Größe
VERT. SIZE=Vert. Größe
COLOR=Farbe
OUTLINE=Umriß
OPTIONS=Optionen
FORMAT=Format
TEXT=Text
LEFT=Links
TOP=Oben
AUTO=Auto
CUSTOM=Benuzerdef.
LEFT TOP=Links oben
LEFT BOTTOM=Links unten
RIGHT TOP=Rechts oben
RIGHT BOTTOM=Rechts unten
MULTIPLE AREAS=Mehrere Flächen
NONE=Kein
STACKED=Stapel
STACKED 100%=Stapel 100%
AREA=Fläche
PATTERN=Muster
STAIRS=Gestuft
SOLID=Ausgefüllt
CLEAR=Löschen
HORIZONTAL=Horizontal
VERTICAL=Vertikal
DIAGONAL=Diagonal
B.DIAGONAL=B.Diagonal
CROSS=Kreuz
DIAG.CROSS=Diag.Kreuz
AREA LINES=Trennlinie
BORDER=Grenzen
INVERTED=Invers
INVERTED SCROLL=Scroll umkehren
COLOR EACH=Jede farbig
ORIGIN=Ursprung
USE ORIGIN=Urspr. anwenden
WIDTH=Breite
HEIGHT=Höhe
AXIS=Achse
LENGTH=Länge
SCROLL=Scroll
BOTH=Beide
AXIS INCREMENT=Skalierung
INCREMENT=Schrittweite
STANDARD=Standard
ONE MILLISECOND=Eine Millisekunde
ONE SECOND=Eine Sekunde
FIVE SECONDS=Fünf Sekunden
TEN SECONDS=Zehn Sekunden
FIFTEEN SECONDS=Fünfzehn Sekunden
THIRTY SECONDS=Dreißig Sekunden
ONE MINUTE=Eine Minute
FIVE MINUTES=Fünf Minuten
TEN MINUTES=Zehn Minuten
FIFTEEN MINUTES=Fünfzehn Minuten
THIRTY MINUTES=Dreißig Minuten
ONE HOUR=Eine Stunde
TWO HOURS=Zwei Stunden
SIX HOURS=Sechs Stunden
TWELVE HOURS=Zwölf Stunden
ONE DAY=Ein Tag
TWO DAYS=Zwei Tage
THREE DAYS=Drei Tage
ONE WEEK=Eine Woche
HALF MONTH=Halber Monat
ONE MONTH=Ein Monat
TWO MONTHS=Zwei Monate
THREE MONTHS=Drei Monate
FOUR MONTHS=Vier Monate
SIX MONTHS=Sechs Monate
ONE YEAR=Ein Jahr
EXACT DATE TIME=Genaues Datum
AXIS MAXIMUM AND MINIMUM=Achsen Maximum und Minimum
VALUE=Wert
TIME=Zeit
LEFT AXIS=Linke Achse
RIGHT AXIS=Rechte Achse
TOP AXIS=Obere Achse
BOTTOM AXIS=Untere Achse
% BAR WIDTH=% Säulenbreite
STYLE=Stil
% BAR OFFSET=% Säulenoffset
RECTANGLE=Rechteck
PYRAMID=Pyramide
INVERT. PYRAMID=Kopfst. Pyramid
CYLINDER=Zylinder
ELLIPSE=Ellipse
ARROW=Pfeil
RECT. GRADIENT=Recht. Farbfluß
CONE=Kegel
DARK BAR 3D SIDES=3D Dunkel
BAR SIDE MARGINS=Randabstand der Säulen
AUTO MARK POSITION=Auto Mark Position
JOIN=verbinden
DATASET=Datensatz
APPLY=Anwenden
SOURCE=Quelle
MONOCHROME=Monochrom
DEFAULT=Voreinst.
2 (1 BIT)=2 (1 bit)
16 (4 BIT)=16 (4 bit)
256 (8 BIT)=256 (8 bit)
32768 (15 BIT)=32768 (15 bit)
65536 (16 BIT)=65536 (16 bit)
16M (24 BIT)=16M (24 bit)
16M (32 BIT)=16M (32 bit)
MEDIAN=Median
WHISKER=Abweichung
PATTERN COLOR EDITOR=Farbmuster Editor
IMAGE=Bild
BACK DIAGONAL=Diagonal Rück
DIAGONAL CROSS=Gitter Diagonal
FILL 80%=80% gefüllt
FILL 60%=60% gefüllt
FILL 40%=40% gefüllt
FILL 20%=20% gefüllt
FILL 10%=10% gefüllt
ZIG ZAG=Zick zack
VERTICAL SMALL=Vertikal klein
HORIZ. SMALL=Horiz. klein
DIAG. SMALL=Diag. klein
BACK DIAG. SMALL=Diag. Hinten klein
CROSS SMALL=Gitter klein
DIAG. CROSS SMALL=Gitter Diag. klein
DAYS=Tage
WEEKDAYS=Wochentage
TODAY=Heute
SUNDAY=Sonntag
TRAILING=Überhang
MONTHS=Monate
LINES=Linien
SHOW WEEKDAYS=Wochentage
UPPERCASE=Großgeschrieben
TRAILING DAYS=Überhangtage
SHOW TODAY=Aktueller Tag
SHOW MONTHS=Monate
CANDLE WIDTH=Kerzen Breite
STICK=Stab
BAR=Säule
OPEN CLOSE=Offen Zu
UP CLOSE=Farbe Steigend
DOWN CLOSE=Farbe Fallend
SHOW OPEN=Eröffnung
SHOW CLOSE=Schluß
DRAW 3D=3D
DARK 3D=3D Dunkel
EDITING=Bearbeiten
CHART=Chart
SERIES=Reihe
DATA=Daten
TOOLS=Tools
EXPORT=Exportieren
PRINT=Drucken
GENERAL=Allgemein
TITLES=Titel
LEGEND=Legende
PANEL=Rand
PAGING=Seite
WALLS=Wand
3D=3D
ADD=Hinzufügen
DELETE=Entfernen
TITLE=Titel
CLONE=Duplizieren
CHANGE=ändern
HELP=Hilfe
CLOSE=schließen
TEECHART PRINT PREVIEW=TeeChart Druckansicht
PRINTER=Drucker
SETUP=Eigenscha.
ORIENTATION=Ausrichtung
PORTRAIT=Hochformat
LANDSCAPE=Querformat
MARGINS (%)=Rand (%)
DETAIL=Detail
MORE=Mehr
NORMAL=Normal
RESET MARGINS=Zurücksetzen
VIEW MARGINS=Rand anzeigen
PROPORTIONAL=Proportional
CIRCLE=Kreis
VERTICAL LINE=Vert. Linie
HORIZ. LINE=Horiz. Linie
TRIANGLE=Dreieck
INVERT. TRIANGLE=Kopfst. Dreieck
LINE=Linie
DIAMOND=Diamant
CUBE=Würfel
STAR=Stern
TRANSPARENT=Transparent
HORIZ. ALIGNMENT=Horiz. Ausrichtung
CENTER=Mitte
RIGHT=Rechts
ROUND RECTANGLE=Rechteck abgerundet
ALIGNMENT=Ausrichtung
BOTTOM=Unten
UNITS=Einheit
PIXELS=Pixel
AXIS ORIGIN=Achsenursprung
ROTATION=Drehung
CIRCLED=gerunded
3 DIMENSIONS=3 Dimensionen
RADIUS=Radius
ANGLE INCREMENT=Schrittweite Winkel
RADIUS INCREMENT=Schrittweite Radius
CLOSE CIRCLE=Kreisrund
PEN=Stift
LABELS=Beschriftung
ROTATED=Gedreht
CLOCKWISE=Uhrzeigersinn
INSIDE=Innen
ROMAN=Roman
HOURS=Stunden
MINUTES=Minuten
SECONDS=Sekunden
START VALUE=Startwert
END VALUE=Endwert
TRANSPARENCY=Transparenz
DRAW BEHIND=hinten zeichnen
COLOR MODE=Farbmodus
STEPS=Schritte
RANGE=Bereich
PALETTE=Palette
PALE=Blaß
STRONG=Stark
GRID SIZE=Gittergröße
X=X
Z=Z
DEPTH=Tiefe
IRREGULAR=Irregulär
GRID=Gitter
ALLOW DRAG=Ziehen erlauben
VERTICAL POSITION=Vertikale Position
LEVELS POSITION=Ebenen Position
LEVELS=Ebenen
NUMBER=Anzahl
LEVEL=Ebenen
AUTOMATIC=Automatisch
SNAP=Snap
FOLLOW MOUSE=Maus folgen
STACK=Stapel
HEIGHT 3D=3D Höhe
LINE MODE=Linienmodus
OVERLAP=Überlappen
STACK 100%=Stapel 100%
CLICKABLE=anklickbar
AVAILABLE=Vorhanden
SELECTED=Ausgewählt
DATASOURCE=Datenquelle
GROUP BY=Group by
CALC=Calc
OF=of
SUM=Sum
COUNT=Anzahl
HIGH=Hoch
LOW=Unten
AVG=Avg
HOUR=Hour
DAY=Tag
WEEK=Woche
WEEKDAY=Wochentag
MONTH=Monat
QUARTER=Quartal
YEAR=Jahr
HOLE %=Loch %
RESET POSITIONS=Positionen rücksetzen
MOUSE BUTTON=Maustaste
ENABLE DRAWING=Zeichnung erlauben
ENABLE SELECT=Auswahl erlauben
ENHANCED=Erhöht
ERROR WIDTH=Fehler T Breite
WIDTH UNITS=Einheit
PERCENT=Prozent
LEFT AND RIGHT=Links und Rechts
TOP AND BOTTOM=Oben und Unten
BORDER EDITOR=Linieneditor
CALCULATE EVERY=Jede berechnen
ALL POINTS=Alle Werte
NUMBER OF POINTS=Anzahl der Werte
RANGE OF VALUES=Wertereihe
FIRST=Erster
LAST=Letzter
TEEPREVIEW EDITOR=Vorschau Editor
ALLOW MOVE=Bewegung erlauben
ALLOW RESIZE=Resize erlauben
DRAG IMAGE=Grafik ziehen
AS BITMAP=Als Bitmap
SHOW IMAGE=Grafik anzeigen
MARGINS=Abstände
SIZE=Größe
3D %=3D %
ZOOM=Zoom
ELEVATION=Blickwinkel
100%=100%
HORIZ. OFFSET=Horiz. Offset
VERT. OFFSET=Vert. Offset
PERSPECTIVE=Perspektive
ANGLE=Winkel
ORTHOGONAL=Orthogonal
ZOOM TEXT=Zoom Text
SCALES=Skalierung
TICKS=Teilstriche
MINOR=Unterticks
MAXIMUM=Maximum
MINIMUM=Minimum
(MAX)=(max)
(MIN)=(min)
DESIRED INCREMENT=Schrittweite
(INCREMENT)=(increment)
LOG BASE=Log Basis
LOGARITHMIC=Logarithmisch
MIN. SEPARATION %=Min. Abstand %
MULTI-LINE=Multi-linie
LABEL ON AXIS=Beschriftung auf Achsen
ROUND FIRST=Ersten Runden
MARK=Marker
LABELS FORMAT=Beschrift.- Format
EXPONENTIAL=Exponentiell
DEFAULT ALIGNMENT=Voreinstellung Abstand
LEN=Länge
INNER=Inner
AT LABELS ONLY=Nur zu Beschr.
CENTERED=Mittig
POSITION %=Position %
START %=Beginn %
END %=Ende %
OTHER SIDE=andere Seite
AXES=Achsen
BEHIND=Hinten
CLIP POINTS=Punkte abschn.
PRINT PREVIEW=Druckvorschau
MINIMUM PIXELS=Minimum Pixel
ALLOW=Zoom zulassen
ANIMATED=animiert
ALLOW SCROLL=Scrollen zulassen
TEEOPENGL EDITOR=TeeOpenGL Editor
AMBIENT LIGHT=Umgebungslicht
SHININESS=Beleuchtung
FONT 3D DEPTH=3DSchrifttiefe
ACTIVE=Aktiv
FONT OUTLINES=Umriß Schrift
SMOOTH SHADING=Fließender Schatten
LIGHT=Licht
Y=Y
INTENSITY=Intensität
BEVEL=Rahmen
FRAME=Rahmen
ROUND FRAME=Runder Rahmen
LOWERED=Versenkt
RAISED=Erhöht
POSITION=Ausrichtung
SYMBOLS=Symbole
TEXT STYLE=Textstil
LEGEND STYLE=Legendenstil
VERT. SPACING=Vert. Abstand
SERIES NAMES=Namen
SERIES VALUES=Werte
LAST VALUES=Letzte Werte
PLAIN=Plain
LEFT VALUE=Linker Wert
RIGHT VALUE=Rechter Wert
LEFT PERCENT=Prozent Links
RIGHT PERCENT=Prozent Rechts
X VALUE=X-Wert
X AND VALUE=X und Wert
X AND PERCENT=X und Prozent
CHECK BOXES=Ankreuzfelder
NO CHECK BOXES=keine Ankreuzfelder
RADIO BUTTONS=Auswahlfelder
DIVIDING LINES=Trennlinie
FONT SERIES COLOR=Chart-Farbe
POSITION OFFSET %=Abstand Oben %
MARGIN=Rand
RESIZE CHART=Originalgröße
CONTINUOUS=Fortlaufend
POINTS PER PAGE=Werte pro Seite
SCALE LAST PAGE=Letzte Seite einteilen
CURRENT PAGE LEGEND=Legende je Seite
NO PAGES=keine Seiten
PANEL EDITOR=Hintergrund Editor
BACKGROUND=Hintergrund
BORDERS=Ränder
BACK IMAGE=Hintergrund
STRETCH=Dehnen
TILE=Kacheln
BEVEL INNER=Innenrand
BEVEL OUTER=Außen
MARKS=Marker
DATA SOURCE=Datenquelle
SORT=Sortieren
CURSOR=Mauszeiger
SHOW IN LEGEND=In Legende Anzeigen
FORMATS=Formate
VALUES=Werte
PERCENTS=Prozente
HORIZONTAL AXIS=Horizontale Achse
DATETIME=Datum/Uhrzeit
VERTICAL AXIS=Vertikale Achse
ASCENDING=Aufsteigend
DESCENDING=Absteigend
DRAW EVERY=Alle zeichnen
CLIPPED=Abgeschnitten
ARROWS=Pfeile
MULTI LINE=Multi-linie
ALL SERIES VISIBLE=Alle Reihen anzeigen
LABEL=Label
LABEL AND PERCENT=Label und Prozent
LABEL AND VALUE=Label und Wert
PERCENT TOTAL=Prozent ges.
LABEL AND PERCENT TOTAL=Label und Prozent ges.
X AND Y VALUES=X- und Y- Werte
MANUAL=Manuell
RANDOM=Zufall
FUNCTION=Funktion
NEW=Neu
EDIT=Bearbeiten
PERSISTENT=Ständig
ADJUST FRAME=Rahmen anpassen
SUBTITLE=Untertitel
SUBFOOT=2. Fußzeile
SUBFOOTER=2. Fußzeile
FOOT=Fußzeile
VISIBLE WALLS=Wände Anzeigen
BACK=Hinten
DIF. LIMIT=Dif. Limit
ABOVE=Über
WITHIN=Innerhalb
BELOW=Unter
CONNECTING LINES=Verknüpfungslinien
BROWSE=Suchen in
TILED=Ausgefüllt
INFLATE MARGINS=Randabstand
SQUARE=Viereck
DOWN TRIANGLE=Kopfst. Dreieck
SMALL DOT=Kleine Punkte
GLOBAL=Global
SHAPES=Formen
BRUSH=Pinsel
DELAY=Ausblenden nach
HIDE DELAY=Ausblenden nach
MSEC.=msec.
MOUSE ACTION=Mausaktion
MOVE=Bewegen
CLICK=Klick
DRAW LINE=Linie zeichnen
DASH=Strich
DOT=Punkt
DASH DOT=Strich Punkt
DASH DOT DOT=Strich Punkt Punkt
EXPLODE BIGGEST=Größter Extra
TOTAL ANGLE=Gesamtwinkel
GROUP SLICES=Gruppierung
BELOW %=Unter %
BELOW VALUE=Unter Wert
OTHER=Andere(r)
PATTERNS=Muster
SIZE %=Größe %
SERIES DATASOURCE TEXT EDITOR=DatenquellenText Editor
FIELDS=Felder
NUMBER OF HEADER LINES=Anzahl der  Titelzeilen
SEPARATOR=Teiler
COMMA=Komma
SPACE=Leerzeichen
TAB=Tabulator
FILE=Datei
WEB URL=Web URL
LOAD=Laden
C LABELS=C Labels
R LABELS=R Labels
C PEN=C Stift
R PEN=R Stift
STACK GROUP=Stapel gruppieren
MULTIPLE BAR=Mehrere Säulen
SIDE=Nebeneinander
SIDE ALL=Alle Nebeneinander
DRAWING MODE=Zeichnungsmodus
WIREFRAME=Gitternetz
DOTFRAME=Punktnetz
SMOOTH PALETTE=Weicher Übergang
SIDE BRUSH=Seitenmuster
ABOUT TEECHART PRO V7.0=Info TeeChart Pro v7.0
ALL RIGHTS RESERVED.=All Rights Reserved.
VISIT OUR WEB SITE !=Besuchen Sie uns im Web!
TEECHART WIZARD=TeeChart Wizard
SELECT A CHART STYLE=Chart Stil auswählen
DATABASE CHART=Datenbank-Chart
NON DATABASE CHART=Kein Datenbank-Chart
SELECT A DATABASE TABLE=Datenbanktabelle auswählen
ALIAS=Alias
TABLE=Tabelle
BORLAND DATABASE ENGINE=Borland Database Engine
MICROSOFT ADO=Microsoft ADO
SELECT THE DESIRED FIELDS TO CHART=Gewünschte Felder für Chart auswählen
SELECT A TEXT LABELS FIELD=Text-Beschriftungsfeld auswählen
CHOOSE THE DESIRED CHART TYPE=Gewünschten Charttyp auswählen
2D=2D
CHART PREVIEW=Chart Vorschau
SHOW LEGEND=Legende anzeigen
SHOW MARKS=Marker anzeigen
< BACK=< Vorheriger
EXPORT CHART=Chart Exportieren
PICTURE=Bild
NATIVE=TeeDatei
KEEP ASPECT RATIO=Verhältnis beibehalten
INCLUDE SERIES DATA=Inklusive Reihendaten
FILE SIZE=Dateigröße
DELIMITER=Abgrenzung
XML=XML
HTML TABLE=HTML Tabelle
EXCEL=Excel
COLON=Doppelpunkt
INCLUDE=Einschließen
POINT LABELS=Punkt-Labels
POINT INDEX=Punkt-Index
HEADER=Kopfzeile
COPY=Kopieren
SAVE=Speichern
SEND=Senden
FUNCTIONS=Funktionen
ADX=ADX
AVERAGE=Duchschnitt
BOLLINGER=Bollinger
DIVIDE=Dividieren
EXP. AVERAGE=Exp.Durchschn.
EXP.MOV.AVRG.=Exp.gleit.Durchschn.
MACD=MACD
MOMENTUM=Momentum
MOMENTUM DIV=Momentum Div
MOVING AVRG.=Gleit.Durchschn.
MULTIPLY=Multiplizieren
R.S.I.= R.S.I.
ROOT MEAN SQ.=Quadratwurzel
STD.DEVIATION=Std.-Abweichung
STOCHASTIC=Stochastik Tief
SUBTRACT=Subtrahieren
SOURCE SERIES=Quellreihe
TEECHART GALLERY=TeeChart Gallerie
DITHER=Dither
REDUCTION=Reduktion
COMPRESSION=Kompression
LZW=LZW
RLE=RLE
NEAREST=nächster
FLOYD STEINBERG=Floyd Steinberg
STUCKI=Stucki
SIERRA=Sierra
JAJUNI=JaJuNI
STEVE ARCHE=Steve Arche
BURKES=Burkes
WINDOWS 20=Windows 20
WINDOWS 256=Windows 256
WINDOWS GRAY=Windows Gray
GRAY SCALE=Graustufe
NETSCAPE=Netscape
QUANTIZE=Quantize
QUANTIZE 256=Quantize 256
% QUALITY=% Qualität
PERFORMANCE=Erscheinung
QUALITY=Qualität
SPEED=Schnell
COMPRESSION LEVEL=Kompressionsgrad
CHART TOOLS GALLERY=Chart Tools Gallerie
ANNOTATION=Anmerkung
AXIS ARROWS=Achspfeile
COLOR BAND=Farbband
COLOR LINE=Farbige Linie
DRAG MARKS=Ziehmarken
MARK TIPS=Tip-Marken
NEAREST POINT=Nächster Punkt
ROTATE=Drehen
YES=Ja
POINTS=Punkte
MINOR GRID=Gitter fein
STAIRS INVERTED=Inverse Treppen
AXIS LINE=Achsenlinie
ROUND=Rund
FLAT=Flach
OFF=Aus
ON=An
PIE SLICES=Kuchenstücke
GANTT DRAG=Gantt ziehen
SERIES ANIMATION=Reihen-Animation
GRID BAND TOOL=Gitterbänder
3D GRID TRANSPOSE=3D Transposition
GAUGE=Instrument
RADIAL OFFSET=Radialer Ursprung
END POINT=Endpunkt
POINTER=Zeiger
DISTANCE=Abstand
SHOW LABELS=Beschr. anzeigen
SHADOW EDITOR=Schatten Editor
OUTLINE GRADIENT=Verlauf Umriss
ARROW HEAD=Pfeilspitze
NUMBER OF SAMPLE VALUES=Anz. Beispielwerte
SQUARED=Viereckig
DEFAULT BORDER=Normaler Rand
SHOW PAGE NUMBER=Seitanzahl anzeigen
BINARY=Binär
POINT COLORS=Punktfarbe
CALLOUT=Verweis
PERIOD=Zeitraum
UP=Auf
DOWN=Ab
TEXT ALIGNMENT=Textausrichtung
AVAILABLE LANGUAGES=Verfügbare Sprachen
CHOOSE A LANGUAGE=Sprache wählen
CALCULATE USING=Berechnen mit
EVERY NUMBER OF POINTS=Alle (Anzahl von) Punkte(n)
EVERY RANGE=Jede(r) (Anzahl) Bereich(e)
INCLUDE NULL VALUES=Nullwerte einbeziehen
ENTER DATE=Datum eingeben
ENTER TIME=Zeit eingeben
BEVEL SIZE=Abrundungs.
DEVIATION=Abweichung
UPPER=Obere(r)
LOWER=Untere(r)
NOTHING=Nichts
LEFT TRIANGLE=Linkes Dreieck
RIGHT TRIANGLE=Rechtes Dreieck
SHOW PREVIOUS BUTTON=Voherige Schaltfläche anzeigen
SHOW NEXT BUTTON=Nächste Schaltfläche anzeigen
CONSTANT=Konstante
SHOW COLORS=Farben anzeigen
XYZ SERIES=XYZ-Reihe
SHOW X VALUES=X-Werte anzeigen
DELETE ROW=Zeile löschen
VOLUME SERIES=Band
ACCUMULATE=Anhäufen
SINGLE=Einzel
REMOVE CUSTOM COLORS=Benutzerdefinierte Farben entfernen
STEP=Schritt
USE PALETTE MINIMUM=Palette-Minimum benutzen
AXIS MAXIMUM=Achsen-Maximum
AXIS CENTER=Achsen-Zentrum
AXIS MINIMUM=Achsen-Minimum
DRAG REPAINT=Bemalung ziehen
NO LIMIT DRAG=Unbegrenztes Ziehen
DAILY (NONE)=Täglich (Kein
WEEKLY=Wöchentlich
MONTHLY=Monatlich
BI-MONTHLY=Zweimonatlich
QUARTERLY=Vierteljählich
YEARLY=Jährlich
DATETIME PERIOD=Datum/Zeit Zeitraum
SMOOTH=Weich
INTERPOLATE=Interpolieren
START X=Start X
NUM. POINTS=Anz. Punkte
COLOR EACH LINE=Jede Linie färben
CASE SENSITIVE=Gross-/Kleinschreibung beachten
SORT BY=Sortieren
(NONE)=(Kein)
CALCULATION=Berechnung
DRAG STYLE=Zieh-stil
WEIGHT=Gewicht
EDIT LEGEND=Legende bearbeiten
DRAW ALL=Alles zeichnen
IGNORE NULLS=Nullwerte ignorieren
OFFSET=Ursprung
Z %=Z %
LIGHT 0=Licht 0
LIGHT 1=Licht 1
LIGHT 2=Licht 2
DRAW STYLE=Stil zeichnen
SEPARATION=Abstand
ROUND BORDER=Runde Umrandung
RESIZE PIXELS TOLERANCE=Toleranz Pixel
FULL REPAINT=Gesamtes Wiederbemalen
BAND 1=Band 1
BAND 2=Band 2
GRID 3D SERIES=Gitter 3D Reihe
TRANSPOSE NOW=Jetzt transponieren
PERIOD 1=Zeitraum 1
PERIOD 2=Zeitraum 2
PERIOD 3=Zeitraum 3
HISTOGRAM=Histogram
EXP. LINE=Exponent. Linie
WEIGHTED=Gewichtet
WEIGHTED BY INDEX=Nach Index gewichtet
DARK BORDER=Dunkler Rand
PIE SERIES=Tortendiagramm-Reihe
FOCUS=Fokus
EXPLODE=Absondern
BOX SIZE=Kastengrösse
REVERSAL AMOUNT=Inverser Wert
PERCENTAGE=Prozentsatz
COMPLETE R.M.S.=Gesamt-R.M.S.
BUTTON=Schaltfläche
START AT MIN. VALUE=Mit Minimlwert beginnen
EXECUTE !=Ausführen !
IMAG. SYMBOL=Bild-Symbol
FACTOR=Faktor
SELF STACK=Gleiche aufeinander stapeln
SIDE LINES=Seitenlinien
CHART FROM TEMPLATE (*.TEE FILE)=Diagramm aus Formatvorlage (*.TEE Datei)
OPEN TEECHART TEMPLATE FILE FROM=TeeChart Formatvorlage öffnen aus
EXPORT DIALOG=Export-Dialog
CLOSE LOCATION VALUE=Standortwert schliessen
COMMODITY CHANNEL INDEX=Commodity channel index
CROSS POINTS=Kreuzungspunkte
EXP.TREND=Exponentieller Trend
ON BALANCE VOLUME=On balance Volume
SMOOTHING=Weichzeichnen
TREND=Trend
VOLUME OSCILLATOR=Volume Oscillator
RADIAL=Radial
BALANCE=Balance
DRAG POINT=Punktezieher
EXTRA LEGEND=Zusätliche Legende
COVER=Abdeckung
ARROW WIDTH=Pfeilbreite
ARROW HEIGHT=Pfeilhöhe
DEFAULT COLOR=Standardfarbe
VALUE SOURCE=Wertquelle
DECIMALS=Nachkommastellen
FIXED=feste Stellen
CURRENCY=Währung
THOUSANDS=Tausender
DATE TIME=Datum/Zeit
GEOGRAPHIC=geographisch
TEXT QUOTES=Texterk.Zeichen
METAL=Metall
WOOD=Holz
STONE=Stein
CLOUDS=Wolken
GRASS=Gras
FIRE=Feuer
SNOW=Schnee
BAR DEPTH=Säulentiefe
DEPTH TOP=Tiefe oben
ALTERNATE=im Wechsel
THEMES=Themen
PREVIEW=Vorschau
COLOR PALETTE=Farbpalette
SCALE=skalieren
CURRENT=Aktuell
TEECHART DEFAULT=Standard
FIXED POSITION=feste Position
DRAG=Ziehen
HANDPOINT=Zeigehand
HSPLIT=horiz. Teiler
VSPLIT=vert. Teiler
IBEAM=Editiern
SERIES TITLE=Reihenname
PERCENT RELATIVE=Prozent relativ
DIRECTIONS=Richtungen
SUBGRADIENT=UnterGradient
FONTS=Schrift
FILTERS=Filter
ITALIC=Kursiv
BOLD=Fett
STRIKEOUT=Durchgestrichen
UNDERLINE=Unterstrichen
ZOOM ON UP LEFT DRAG=herauszoomen: Maus nach links oben
SHOW ALL LABELS=alle Labels zeigen
BLUR=Trübung
DIAGONAL UP=Diagonal hoch
DIAGONAL DOWN=Diagonal runter
TEXT ALIGN=Ausrichtung
VERT. MARGIN=vert. Rand
LOAD..=Öffnen
BACK IMAGE INSIDE=Hintergrundbild innen
AUTO SCALE AXIS=Achsenskalierung automatisch
CLIP TEXT=Text abschneiden
AUTO HIDE=autom. verbergen
VIEWS=Ansichten
ORTHO RIGHT=orthogonal re. 
ORTHO LEFT=orthogonal li. 
3D FRONT=3D frontal
3D RIGHT=3D rechts
3D LEFT=3D links
TREAT NULLS=leere Daten:
DONT PAINT=nicht zeichnen
SKIP=weglassen
IGNORE=ignorieren
CURVE FITTING=Kurvenanpassung
CLIP SERIES=Reihen abschneiden
LEGEND PALETTE=Legende Palette
SERIES BAND=Reihenband
STATISTICS=Statistik
SURFACE NEAREST=Nächster(Fläche)
TIP-MARKS=Hinweis-Marker
2D LIGHTING=2D-Beleuchtung
ANNOTATION=Anmerkung
ANTI-ALIAS=Antialias (Glätten)
BANNER=Banner
DATA TABLE=Datentabelle
FADER=Fader
FRAME=Rahmen
FULL SCREEN=Bildsch.füllend
LEGEND SCROLLBAR=Legende Scrollbalken
MAGNIFIY=Lupe
RECTANGLE=Rechteck
SELECTOR=Selektor
SUBCHART=Unterchart
TEXT 3D=3D Text
TRANSPOSE SERIES=Reihen tauschen
VIDEO CREATOR=Video Aufzeichnen
VIDEO PLAYER=Video wiedergeben
ALIGNMENT=Ausrichtung
ANNOTATION PROPERTIES=Eigenschaften Anmerkung
AREA LINES=Flächenränder
AUTO SIZE=Grösse Auto
AUTOSIZE=Grösse auto
AXIS LINE=Achsenlinie
AXIS PROPERTIES=Eigenschaften Achse
CHECK-BOXES=Ankreuzfelder
CUSTOM POSITION=Benuzerdef. Pos.
GRAY SCALE VISUAL=Graustufen sichtbar
INVERTED GRAY SCALE=Graustufen invers
INVERTED PYRAMID=Pyramide invers
LABEL PERCENT=Label Prozent
LABEL PERCENT TOTAL=Label Prozent Total
LABEL VALUE=Label Wert
LEGEND PROPERTIES=Eigenschaften Legende
MARKS PROPERTIES=Eigenschaften Marks
PANEL PROPERTIES=Eigenschaften Rand
SERIES COLOR=Serienfarbe
SERIES PROPERTIES=Eigenschaften Serie
TITLE PROPERTIES=Eigenschaften Titel
VIEW 3D=3D-Ansicht
WALL PROPERTIES=Eigenschaften Wand
XY=XY
";
            }
        }
        
        /// <summary>
        /// Releases the table and leaves the field null. It is handed to the Delphi `System` unit
        /// as a `_FinalizeHandler` in the static constructor. It only clears this class's field;
        /// the other fields changed by `TeeGermanConstants` keep their German values.
        /// </summary>
        public static void Finalization() {
            // `FreeAndNil` takes its argument by reference as `object`, and C# does not allow a
            // field of type `TLanguageStrings` to be passed as `ref object`. So the value goes
            // through this local and is copied back afterwards.
            object TeeObjectToClass = global::TeeGerman.Units.TeeGerman.TeeGermanLanguage;
            // Delphi's `FreeAndNil` releases the object and sets the reference to nil. A nil
            // reference is accepted, so running this when the table was never built does no harm.
            global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref TeeObjectToClass);
            // Copies the now-null local back. Casting null to `TLanguageStrings` succeeds, so the
            // field ends null, and a later `TeeCreateGerman` would build a new table.
            global::TeeGerman.Units.TeeGerman.TeeGermanLanguage = (global::TeeTranslate.TLanguageStrings)(TeeObjectToClass);
        }

        /// <summary>
        /// Empty initialization body, called once from the static constructor after `Finalization`
        /// has been handed to the `System` unit. Code placed here would run once per application
        /// domain, when the type is first used.
        /// </summary>
        public static void TeeGermanUnitInitialization() {
        }
    }
}

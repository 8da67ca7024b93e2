/*
 * Gives the charting library Croatian text in two separate ways. TeeCroatianConstants overwrites
 * the message, caption and hint fields of TeeConst and TeeProCo. TeeCreateCroatian builds a
 * name/value phrase table whose keys are mostly upper-case English phrases. TeeSetCroatian joins
 * the two: it builds the table if needed, publishes it through TeeConst.TeeLanguage, replaces the
 * constants and then clears TeeLanguageHotKeyAtEnd, and that order is required. The class
 * constructor brings up the dependency units in a fixed sequence and registers Finalization, which
 * frees the shared table and resets the field to null so that a later TeeCreateCroatian builds it
 * again. Every piece of state is a static field shared by the whole process.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using TeeConst.Units;
using TeeProCo.Units;

namespace TeeCroatian.Units {
    /// <summary>
    /// Croatian language pack for the charting library. It holds a phrase table keyed by the
    /// built-in English text and can overwrite the library's message constants with Croatian
    /// wording. All state is static and process-wide.
    /// </summary>
    public sealed class TeeCroatian {
        /// <summary>
        /// Phrase table, created lazily by TeeCreateCroatian and freed by Finalization. It is null
        /// before the first TeeCreateCroatian call and again after Finalization, so every reader
        /// must go through TeeCreateCroatian rather than use the field directly.
        /// </summary>
        public static TStringList TeeCroatianLanguage;

        /// <summary>
        /// The class constructor forces the dependent units to initialise before this unit's own
        /// setup finishes. TeeConst and TeeProCo must have run their class constructors before
        /// TeeCroatianConstants assigns to their fields and reads TeeMsg_TeeExtension from them.
        /// </summary>
        static TeeCroatian() {
            // This asks the runtime to run the constructor that is already executing. On the same
            // thread the runtime returns immediately instead of recursing, so the call has no
            // effect on the steps that follow.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCroatian).TypeHandle);
            // Start with no table so that the first TeeCreateCroatian call builds it.
            TeeCroatianLanguage = null;
            // Dependency units run in this fixed order. Keep them ahead of the handler
            // registration and the Initialization call, because both of those may touch state the
            // units set up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Classes comes right after the runtime unit and before SysUtils. Like the calls
            // around it, this only makes sure that unit's class constructor has finished. Asking
            // again for a type that is already initialised returns at once, so the sequence costs
            // nothing when the units are already up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // SysUtils holds FreeAndNil, which Finalization calls to release the phrase table.
            // Bringing this unit up here means it is ready before Finalization is handed to the
            // runtime unit a few steps later.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // TeeConst must be initialised before TeeCroatianConstants concatenates
            // TeeMsg_TeeExtension into the file messages. Otherwise those messages would be built
            // from an uninitialised value.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            // TeeProCo runs after TeeConst. It is the second unit whose static strings
            // TeeCroatianConstants overwrites, and running it here lets its own setup finish
            // before this constructor goes on to the handler registration and Initialization.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // Hands Finalization to the runtime unit as a _FinalizeHandler so the phrase table can
            // be released when the module unloads. The same delegate type is used for the
            // library's other units.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(TeeCroatian.Finalization));
            // Initialization has an empty body, so this call currently does nothing.
            TeeCroatian.Initialization();
        }

        /// <summary>
        /// Overwrites the library's global message, caption and hint strings in TeeConst and
        /// TeeProCo with Croatian text. Every chart and editor created afterwards sees the new
        /// text. Strings that were already copied into existing controls are not updated by these
        /// assignments.
        /// </summary>
        internal static void TeeCroatianConstants() {
            // The assignments run in one pass with no conditions. Each call therefore rewrites
            // every field listed here, including any value a program changed on its own after an
            // earlier call.
            TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 by Ivo Horvat";
            // The text is the same in both languages, yet it is still assigned. That way Croatian
            // replaces whatever another language pack stored in this field before it.
            TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";
            // The 0 is literal text, not a format specifier. The message needs no arguments and
            // does not follow any change to the limit the library checks.
            TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Prva vrijednost legende mora biti veæa od 0";
            TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Obojeni dio legende mora biti širi od 0 %";
            // Has no specifier. TeeMsg_SeriesInvDataSource on the next line is the variant that
            // takes a name through %s.
            TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Ne postoji graf za provjeru valjanosti izvora podataka";
            // Exactly one %s is expected. Format fills specifiers from its argument array left to
            // right and raises an exception when an argument is missing, so a translation must
            // keep one string specifier here.
            TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Ne postoji valjani izvor podataka: %s";
            TeeConst.Units.TeeConst.TeeMsg_FillSample = "Vrijednosti moraju biti veæe od 0";
            // Uses DatumSat, the term this pack uses for the date-time axis type. TeeMsg_DateTime,
            // TeeMsg_DateTimeFormat and the DATETIME entry of the phrase table use the same word,
            // so a change to the term belongs in all of them.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "DatumSat os ne može biti logaritamska";
            // The bound 0 is written into the sentence rather than filled from an argument, so the
            // text is the same whatever values caused it.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Min i Max vrijednost logaritamske osi trebaju biti veæe ili jednake 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "Odvajanje oznaka mora biti veæe od 0 %";
            TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Prirast osi mora biti veæi ili jednak 0";
            // Paired with TeeMsg_AxisMaxMin on the next line, which states the same ordering rule
            // from the maximum's side. Keep the two sentences parallel when editing either one.
            TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Minimalna vrijednost osi mora biti manja ili jednaka maksimalnoj vrijednosti";
            TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Maksimalna vrijednost osi mora biti veæa ili jednaka minimalnoj vrijednosti";
            // The base limit 2 is fixed text. If the accepted base changes in the axis code, this
            // sentence has to be edited by hand.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Baza logaritamske osi treba biti veæa ili jednaka 2";
            TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Maksimalni broj toèaka po strani mora biti veæi ili jednak 0";
            // Two %d are filled with the lower and upper bound of the allowed percentage, in that
            // order.
            TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Snaga 3D efekta mora biti izmeðu %d i %d %%";
            TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Cirkularne ovisnosti izmeðu serija nisu dozvoljene";
            // The figure 16 is ordinary text, not a specifier, so this message takes no arguments.
            TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16-bitna ili veæa paleta boja je neophodna za bolji izgled";
            // Two %s joined by od, the same word as the OF entry in the phrase table. The first
            // argument Format receives goes before the word and the second goes after it.
            // TeeMsg_DefaultPercentOf2 on the next line holds the same pattern broken over two
            // lines.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s od %s";
            // \r splits the text over two lines wherever this label is drawn.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rod %s";
            // This value is used as a number format pattern, not shown as text. Changing the
            // separators or the # and 0 digit placeholders changes how every default value and
            // percent label is formatted.
            TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0,## %";
            // Uses the same separator layout as TeeMsg_DefPercentFormat just above. Change the two
            // patterns together, so that plain values and percentages show the same separators.
            TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#.##0,###";
            // Format pattern for values on a logarithmic axis. The quoted "x10" is literal text
            // inside the pattern, and E+0 selects an exponent with at least one digit.
            TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#,0 \"x10\" E+0";
            // Axis title and axis labels captions. The phrase table holds its own TITLE and LABELS
            // entries, so a wording change made in one place does not reach the other.
            TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Naziv osi";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Oznake osi";
            TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Interval osvježavanja mora biti izmeðu 0 i 60";
            TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Series.ParentChart nije self!";
            // Gallery caption for line charts. The LINE entry of the phrase table and TeeMsg_Line
            // further down hold the same word, Linija.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linija";
            // Matches the POINT entry of the phrase table. Keeping one word in both places avoids
            // two names for one chart style.
            TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Toèka";
            // Matches the AREA entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Podruèje";
            // The word Stupac is reused for TeeMsg_ValuesBar, TeeMsg_CandleBar, TeeMsg_Column and
            // the BAR table entry, so a single Croatian word names several different things in
            // this pack.
            TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Stupac";
            // Horiz. is an abbreviation ending in a full stop. TeeMsg_GalleryHorizLine,
            // TeeMsg_HorizLine and several table entries use the same abbreviation.
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Horiz. stupac";
            TeeConst.Units.TeeConst.TeeMsg_Stack = "Red";
            // Torta is reused for TeeMsg_ValuesPie and for the PIE entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Torta";
            // Matches the CIRCLED entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Kružno";
            // Matches the FAST LINE entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Brza linija";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Horiz. linija";
            // First of eight sample names, numbered 1 to 8. An entry dropped from this method
            // keeps whatever text TeeConst gave it, so the sample set would then mix languages.
            TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Automobili";
            TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Telefoni";
            TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tablice";
            TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitori";
            TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lampe";
            TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Tastature";
            TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Bicikli";
            // Last of the eight pie samples. All eight are plain words with no specifiers or
            // accelerators.
            TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Stolice";
            // This is a font name, not translated text. It must name a font installed on the
            // machine, or the gallery logo falls back to another font.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
            // One %s follows the word. The caller supplies that single string argument, and the
            // rest of the text is fixed.
            TeeConst.Units.TeeConst.TeeMsg_Editing = "Ureðivanje %s";
            // Gallery tab captions for the standard, extended and function groups. The STANDARD,
            // EXTENDED and FUNCTIONS entries of the phrase table carry the same words.
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Standardno";
            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Prošireno";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funkcije";
            // In VCL captions the & marks the letter after it as the accelerator key; the & is not
            // drawn and the letter is underlined instead. Here it falls on r, and the trailing
            // dots follow the usual convention for a command that opens a dialog.
            TeeConst.Units.TeeConst.TeeMsg_EditChart = "U&reðivanje grafikona...";
            // Accelerator on P. When moving an &, check that no other caption in the same menu
            // uses that letter, because two items on one key make the key ambiguous.
            TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Pretpregled ispisa...";
            // Accelerator on z, inside the word. The & may stand before any letter, not only the
            // first.
            TeeConst.Units.TeeConst.TeeMsg_ExportChart = "I&zvoz grafikona...";
            // This caption has no &, so it gets no accelerator key.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Korisnièke osi...";
            // Two %s, both filled in order by Format. Swapping their positions in a translation
            // would also swap which argument appears where, unless index specifiers such as %1:s
            // and %0:s are used.
            TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Nepostojeæa klasa Editora: %s";
            // One %s before the colon; the rest of the sentence is fixed text.
            TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: nema dijaloga Editora";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Strelica";
            // Wizard button caption with the accelerator on Z.
            TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Završi";
            // The > after the word is part of the button text. It matches the NEXT > entry of the
            // phrase table, whose key also includes the >.
            TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Naprijed >";
            TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
            // First of ten Gantt sample task names, numbered 1 to 10, following the same numbered
            // pattern as the pie samples above.
            TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Dizajn";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototip";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Razvoj";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Prodaja";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testiranje";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Proizvodnja";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Debagiranje";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nova verzija";
            // Tenth and last Gantt sample. Any of the ten left out of this method would keep its
            // earlier value.
            TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Bankarstvo";
            TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Promjeni naziv serije";
            // The prompt ends in a colon and the title on the line before does not. Keep that
            // punctuation difference when editing either one.
            TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Novi naziv serije:";
            // DatumSat again, the same term as TeeMsg_AxisLogDateTime and the DATETIME table
            // entry.
            TeeConst.Units.TeeConst.TeeMsg_DateTime = "DatumSat";
            // The four axis names also appear in the phrase table as TOP AXIS, BOTTOM AXIS, LEFT
            // AXIS and RIGHT AXIS, with identical wording.
            TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Gornja os";
            TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Donja os";
            TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Lijeva os";
            TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Desna os";
            // One %s, then a space and a question mark. The phrase table's DELETE %S ? entry holds
            // the same text under a key written with an upper-case %S.
            TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Briši %s ?";
            // Ends with a colon, like TeeMsg_ValuesFormat two entries later.
            TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "DatumSat format:";
            // Same word as the DEFAULT entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Default = "Podrazumijevano";
            TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "Format vrijednosti:";
            // Maksimum and Minimum match the MAXIMUM and MINIMUM entries of the phrase table
            // exactly.
            TeeConst.Units.TeeConst.TeeMsg_Maximum = "Maksimum";
            TeeConst.Units.TeeConst.TeeMsg_Minimum = "Minimum";
            // One %s inside the sentence. The phrase table has its own DESIRED %S INCREMENT entry,
            // and each source is read on its own, so editing one leaves the other unchanged.
            TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Željeni %s prirast";
            // One %s for the reason text. The phrase table's INCORRECT VALUE. REASON: %S entry is
            // edited separately.
            TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Netoèna vrijednost. Razlog: %s";
            // The bracketed parts and hh:nn:ss show the user the shape of the input. nn is the
            // minutes token of Delphi date-time formats, so it stays as is rather than being
            // translated.
            TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Unesi [Broj dana] [hh:nn:ss]";
            // A space stands before the question mark, the same layout as TeeMsg_SureToDelete.
            TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Primjeni promjene ?";
            // The parentheses are part of the text.
            TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Oznaèene serije)";
            // Accelerator on O.
            TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Osvježi podatke";
            // Stored as a string but read as a number, so it must stay a plain integer with no
            // unit or spaces.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
            // Also read as a number, so keep it to digits only.
            TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "414";
            // The function names from Dodaj to Prosjek match the ADD, SUBTRACT, MULTIPLY, DIVIDE
            // and AVERAGE entries of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Dodaj";
            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Oduzmi";
            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Pomnoži";
            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Podijeli";
            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Najviše";
            TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Najniže";
            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Prosjek";
            // Shape and bubble gallery names. The SHAPE and BUBBLE entries of the phrase table use
            // the same words.
            TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Oblik";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Balon";
            TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Kopiraj";
            // The parentheses are part of the text, as in TeeMsg_All and TeeMsg_Image. The phrase
            // table's (NONE) entry holds the same word with a capital letter.
            TeeConst.Units.TeeConst.TeeMsg_None = "(ništa)";
            // Both declaration texts keep Pascal comment braces, because they are inserted into
            // generated source code.
            TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Privatne deklaracije }";
            TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Javne deklaracije }";
            // A font name as well; keep it valid on target systems.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
            // The limit of zero is written out in words, not passed as an argument.
            TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Velièina pokazivaèa mora biti veæa od nule";
            // Accelerator on O, followed by an ellipsis.
            TeeConst.Units.TeeConst.TeeMsg_About = "&O TeeChart...";
            // The three tc-prefixed fields are set the same way as the TeeMsg fields, as plain
            // strings with no specifiers.
            TeeConst.Units.TeeConst.tcAdditional = "Dodatno";
            TeeConst.Units.TeeConst.tcDControls = "Kontrole podataka";
            TeeConst.Units.TeeConst.tcQReport = "QReport";
            TeeConst.Units.TeeConst.TeeMsg_DataSet = "Skup podataka";
            // Same wording as TeeMsg_DataSet with a colon added, the form this pack uses for
            // labels.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "Skup podataka:";
            TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Jedan slog";
            // Ends in a colon like TeeMsg_AskDataSet. The DATASOURCE and DATA SOURCE table entries
            // carry the same words without the colon.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "Izvor podataka:";
            TeeConst.Units.TeeConst.TeeMsg_Summary = "Sumiranje";
            // The limit 0 is fixed text in the sentence.
            TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Period funkcije treba biti veæi ili jednak 0";
            TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Posao";
            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart Èarobnjak";
            TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Isprazni";
            TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "Pregled...";
            // A question with no specifiers; it is shown as it stands.
            TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Da li ste sigurni da želite zatvoriti TeeChart Èarobnjaka?";
            // The single %s sits between the first word and the rest of the sentence.
            TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Polje %s ne postoji";
            TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Dubina osi";
            // Ostalo is also used for TeeMsg_GallerySamples in TeeProCo and for the OTHER entry of
            // the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_PieOther = "Ostalo";
            // Sample text for the shape gallery, shown as given and not translated.
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
            // Digits only, while the first sample is letters only. Both stay exactly as written.
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
            // Single-letter value names kept as X and Y. The phrase table has X and Y entries with
            // the same text.
            TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
            TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
            // Reuses the gallery words Torta and Stupac, so the names of these value lists match
            // the chart type names.
            TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Torta";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Stupac";
            TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Ugao";
            // Start is left as written. Kraj matches the END entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Start";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Kraj";
            // Written as one word with no space, as are KrajnjeX and KrajnjeY two entries below.
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "SljedeæiZadatak";
            // Matches the RADIUS entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radijus";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "KrajnjeX";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "KrajnjeY";
            // Legend, title and foot captions. The LEGEND, TITLE and FOOT entries of the phrase
            // table use the same words.
            TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
            TeeConst.Units.TeeConst.TeeMsg_Title = "Naslov";
            TeeConst.Units.TeeConst.TeeMsg_Foot = "Podnožje";
            // Matches the PERIOD entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Period = "Period";
            // TeeMsg_PeriodRange in TeeProCo is assigned again further down. The later assignment
            // is the one that stays in effect.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Opseg perioda";
            // One %s followed by a colon. The phrase table's CALCULATE EVERY entry holds a similar
            // label with no specifier.
            TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Izraèunaj %s svaki:";
            TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Male toèke";
            // These three messages are built at call time from TeeMsg_TeeExtension, which must
            // already hold its value. Changing the extension later does not update these strings
            // until this method runs again.
            TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Nepostojeæi grafikon u *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteci";
            // The *. before the extension forms a file mask inside the sentence. The extension is
            // joined in with +, so the text has no %s for it.
            TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Pogrešan *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " format datoteke";
            TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Prazna *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " datoteka";
            // First of four category pairs: axes, walls, titles and 3D. Each Name field is the
            // short label and the matching Desc field is the longer sentence, so change both
            // together.
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Osi grafikona";
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Osobine i dogaðaji osi grafikona";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Zidovi grafikona";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Osobine i dogaðaji zidova grafikona";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Naslovi grafikona";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Osobine i dogaðaji naslova grafikona";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "3D svojstva grafikona";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Osobine i dogaðaji 3D grafikona";
            // The trailing space is part of the stored value. Removing it would join this text to
            // anything appended directly after it.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Korisnièki editor osi ";
            // Serije and Serije... differ only in the ellipsis, which by the usual caption
            // convention marks the form that opens a further window.
            TeeConst.Units.TeeConst.TeeMsg_Series = "Serije";
            TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Serije...";
            // Two %d, filled left to right. Keep both and keep their order, or use index
            // specifiers such as %0:d, because Format takes integer arguments in the order given.
            // The table's PAGE %D OF %D entry has the same shape.
            TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Strana %d od %d";
            // One %d followed by the unit word, so the argument must be an integer.
            TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bajtova";
            // Navigation captions; each is a plain word with no accelerator.
            TeeConst.Units.TeeConst.TeeMsg_First = "Prvi";
            TeeConst.Units.TeeConst.TeeMsg_Prior = "Prethodni";
            TeeConst.Units.TeeConst.TeeMsg_Next = "Sljedeæi";
            TeeConst.Units.TeeConst.TeeMsg_Last = "Poslijednji";
            // Record editing captions. TeeMsg_Edit is the only one of the five written into
            // TeeProCo rather than TeeConst.
            TeeConst.Units.TeeConst.TeeMsg_Insert = "Umetni";
            TeeConst.Units.TeeConst.TeeMsg_Delete = "Obriši";
            // TeeProCo.TeeMsg_Edit is assigned again later in this method with the same text, so
            // the second assignment leaves the value unchanged.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Uredi";
            TeeConst.Units.TeeConst.TeeMsg_Post = "Snimi";
            TeeConst.Units.TeeConst.TeeMsg_Cancel = "Prekini";
            // The parentheses are part of the text, as with TeeMsg_None.
            TeeConst.Units.TeeConst.TeeMsg_All = "(sve)";
            TeeConst.Units.TeeConst.TeeMsg_Index = "Indeks";
            TeeConst.Units.TeeConst.TeeMsg_Text = "Tekst";
            // Accelerator on B. Each As caption for an export format pairs with a Filter string,
            // here TeeMsg_BMPFilter.
            TeeConst.Units.TeeConst.TeeMsg_AsBMP = "kao &Bitmapa";
            // File dialog filters alternate description|mask pairs. The number of | separators
            // must stay odd, and only the description parts may be translated.
            TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmape (*.bmp)|*.bmp";
            // Accelerator on M. It pairs with TeeMsg_EMFFilter, which offers two masks.
            TeeConst.Units.TeeConst.TeeMsg_AsEMF = "kao &Metafile";
            // Two filter pairs: one for the .emf mask and one for the .wmf mask.
            TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Enhanced Metafile (*.emf)|*.emf|Metafile (*.wmf)|*.wmf";
            TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Osobina panela nije podešena u formatu za izvoz";
            // Normalno also fills TeeCommanMsg_Normal and the NORMAL entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Normal = "Normalno";
            TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Bez okvira";
            // Toèkasto is shared with the DOTFRAME entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Dotted = "Toèkasto";
            TeeConst.Units.TeeConst.TeeMsg_Colors = "Boje";
            TeeConst.Units.TeeConst.TeeMsg_Filled = "Popunjeno";
            // Oznake is used for marks here and also for TeeMsg_Labels, TeeMsg_MarksTipTool and
            // the LABELS and MARKS table entries, so one word covers several English terms.
            TeeConst.Units.TeeConst.TeeMsg_Marks = "Oznake";
            TeeConst.Units.TeeConst.TeeMsg_Stairs = "Zvijezde";
            // Matches the POINTS entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Points = "Toèke";
            TeeConst.Units.TeeConst.TeeMsg_Height = "Visina";
            TeeConst.Units.TeeConst.TeeMsg_Hollow = "Prazno";
            TeeConst.Units.TeeConst.TeeMsg_Point2D = "2D toèka";
            // Pointer style names. The TRIANGLE, STAR, CIRCLE, DOWN TRIANGLE, CROSS and DIAMOND
            // entries of the phrase table carry the same words as this group.
            TeeConst.Units.TeeConst.TeeMsg_Triangle = "Trokut";
            TeeConst.Units.TeeConst.TeeMsg_Star = "Zvijezda";
            TeeConst.Units.TeeConst.TeeMsg_Circle = "Krug";
            TeeConst.Units.TeeConst.TeeMsg_DownTri = "Trokut dolje";
            TeeConst.Units.TeeConst.TeeMsg_Cross = "Križ";
            TeeConst.Units.TeeConst.TeeMsg_Diamond = "Romb";
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Bez linija";
            // The % is plain caption text. It would need doubling only if this string were used as
            // a Format pattern.
            TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Red 100%";
            // The PYRAMID and ELLIPSE entries of the phrase table use the same words as this entry
            // and TeeMsg_Ellipse.
            TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Piramida";
            TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipsa";
            TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Inv. piramida";
            TeeConst.Units.TeeConst.TeeMsg_Sides = "Strane";
            // Matches the SIDE ALL entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_SideAll = "Sve strane";
            TeeConst.Units.TeeConst.TeeMsg_Patterns = "Uzorci";
            TeeConst.Units.TeeConst.TeeMsg_Exploded = "Razdvojeno";
            TeeConst.Units.TeeConst.TeeMsg_Shadow = "Sjena";
            TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Polu-torta";
            // Matches the RECTANGLE entry of the phrase table.
            TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Pravokutnik";
            // Uses the abbreviations Vert. and Horiz. The HORIZ. LINE and HORIZ LINE table entries
            // read the same as TeeMsg_HorizLine on the next line.
            TeeConst.Units.TeeConst.TeeMsg_VertLine = "Vert. linija";
            TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Horiz. linija";
            TeeConst.Units.TeeConst.TeeMsg_Line = "Linija";
            TeeConst.Units.TeeConst.TeeMsg_Cube = "Kocka";
            TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Dijag. križ";
            // Has no specifiers; this text and the next are complete sentences.
            TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Ne mogu naæi privremeni direktorij";
            TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Ne mogu stvoriti privremenu datoteku";
            // One %d at the end, filled with an integer that follows the MAPI label in the text.
            TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Ne mogu poslati TeeChart poruku. MAPI greška: %d";
            // Two %d: the index out of range, then the upper bound inside the parenthesised range
            // that starts at 0. Format fills them in that order.
            TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Brisanje serije: Vrijednost indeksa %d izvan opsega (0 do %d).";
            // Accelerator on J. The caption carries the accelerator, and its Filter partner holds
            // one description|mask pair.
            TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "kao &JPEG";
            TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG datoteke (*.jpg)|*.jpg";
            TeeConst.Units.TeeConst.TeeMsg_AsGIF = "kao &GIF";
            TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF datoteke (*.gif)|*.gif";
            TeeConst.Units.TeeConst.TeeMsg_AsPNG = "kao &PNG";
            TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG datoteke (*.png)|*.png";
            TeeConst.Units.TeeConst.TeeMsg_AsPCX = "kao PC&X";
            TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX datoteke (*.pcx)|*.pcx";
            // The VML pair saves to .htm, so its mask is *.htm even though the caption names VML.
            TeeConst.Units.TeeConst.TeeMsg_AsVML = "kao &VML (HTM)";
            TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "VML datoteke (*.htm)|*.htm";
            // Ends with an ellipsis and has no accelerator.
            TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "Jezik...";
            TeeConst.Units.TeeConst.TeeMsg_Gradient = "Preljev";
            // One %s with the question mark right after it and no space, unlike
            // TeeMsg_SureToDelete.
            TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Želite li snimiti %s?";
            // A description only, with no |mask part. Unlike the Filter strings above, it is a
            // single piece of text.
            TeeConst.Units.TeeConst.TeeMsg_NativeFilter = "TeeChart datoteke";
            TeeConst.Units.TeeConst.TeeMsg_Property = "Osobina";
            TeeConst.Units.TeeConst.TeeMsg_Value = "Vrijednost";
            // Yes and No captions: plain words with no accelerators.
            TeeConst.Units.TeeConst.TeeMsg_Yes = "Da";
            TeeConst.Units.TeeConst.TeeMsg_No = "Ne";
            TeeConst.Units.TeeConst.TeeMsg_Image = "(slika)";
            // The TeeProCo gallery captions start here. All of them are plain words with no
            // specifiers.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polarno";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Svijeæa";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volumen";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Površina";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Kontura";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "3D toèka";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Krafna";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Kursor";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "3D stupac";
            // Builds on the word used for TeeMsg_GalleryCandle, so the candle and big candle names
            // stay related.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Velika svijeæa";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Linijska toèka";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histogram";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Vodopad";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Ruža vjetrova";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Sat";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "Mreža u boji";
            // Kutije and its Horiz. variant on the next line use the same horizontal naming as the
            // bar and line galleries.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "Kutije";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz. kutije";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Udruženi stupci";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Potkova";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Piramida";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Mapa";
            // The bounds 1 and 20 are written into the text rather than passed as arguments, so
            // the sentence does not follow any change to the range that is checked.
            TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Stupanj polinoma mora biti izmedju 1 i 20";
            // The lower bound 1 is fixed text, and the upper bound comes from the single %d.
            TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Indeks rezultirajuæeg vektora mora biti izmedju 1 i %d";
            TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Ne mogu aproksimirati";
            // The limit 0 is fixed text in the sentence.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Period mora biti veæi ili jednak 0";
            // Both bounds, 0 and 1, are fixed text in the sentence.
            TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Eksp. prosjek težine mora biti izmeðu 0 i 1";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Traka greške";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Greška";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Visoko-nisko";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Moment";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Podjela momenta";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Eksp. prosjek";
            // Abbreviated with full stops, like the next entry and the other shortened function
            // names in this group.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Pomièni prosj.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Eksp. pom. pros.";
            // Kept as the letters R.S.I. with their full stops.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Aproks. krivuljom";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Eksp. trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Log. trend";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Kumulativno";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std. devijacija";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Djelitelj";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Sq.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Stohastièki";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Broj";
            // Load and save captions that end with ellipses, the usual form for commands that open
            // a file dialog.
            TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Otvori TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Snimi TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro datoteke";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Ostalo";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Statistike";
            // One %s at the end of the sentence.
            TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Ne mogu naæi formular editora serije: %s";
            // A %d, then a %s: Format expects an integer first and a string second. Reordering
            // them in a translation needs index specifiers such as %1:s and %0:d.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Kod greške: %d prilikom preuzimanja grafikona sa adrese: %s";
            // Same argument order as TeeMsg_CannotLoadChartFromURL above: integer first, then
            // string.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Kod greške: %d prilikom preuzimanja podataka serija sa adrese: %s";
            // Value names for date and price lists. Otvori and Zatvori are also the words used for
            // TeeMsg_LoadChart and the CLOSE table entry, so each names both a command and a
            // value.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Datum";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Otvori";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Visoko";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Nisko";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Zatvori";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Pomak";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "Std. greška";
            TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "3D tabela";
            TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Broj Bezier toèaka treba biti veæi ili jednak 1";
            // The TeeCommanMsg fields start here. The first six are plain words, and several later
            // ones carry %d, %s or %%.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normalno";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Uredi";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Ispis";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Kopiraj";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Snimi";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
            // Two %d receive rotation first and then elevation. The degree signs are literal text.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotacija: %d° Elevacija: %d°";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Rotiraj";
            // Two %d, horizontal offset first and vertical second, in the same order as the words
            // around them.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Horiz. pomak: %d Vert. pomak: %d";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Pomakni";
            // %% prints one percent sign after the zoom value.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Uveæanje: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Uveæaj";
            // Same %d %% layout as TeeCommanMsg_Zooming above.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Dubina";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Grafikon";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Panel";
            // Each of the four Label texts has one %s right after the verb. The argument is
            // inserted there, and the rest of the sentence is fixed.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Pomakni %s za rotiranje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Pomakni %s za pomicanje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Pomakni %s za uveæanje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Pomakni %s za 3D promjenu";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Pomakni lijevu tipku za uveæanje, desnu tipku za listanje";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Pomakni komad torte da bi se izdvojio";
            // The first %d is the slice index and the second is the explode amount, followed by a
            // literal percent sign.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Komad: %d Razdvojeno: %d %%";
            // The 4 is fixed text. If the minimum point count checked elsewhere changes, this
            // sentence does not change with it.
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Broj toèaka mora biti veæi ili jednak 4";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Sve kolinearne toèke podataka";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Sliène toèke - ne mogu izvršiti";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Trokutasta površina";
            TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Sve serije";
            // Second assignment of TeeProCo.TeeMsg_Edit, with the same text as the first. The
            // final value does not depend on which one runs last.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Uredi";
            // Matches the FINANCIAL entry of the phrase table.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Financijsko";
            // Kursor is also used for TeeMsg_GalleryCursor and the CURSOR entry of the phrase
            // table.
            TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Kursor";
            TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Pomakni oznake";
            TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Strelice osi";
            // Matches the DRAW LINE entry of the phrase table.
            TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Crtaj liniju";
            TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Najbliža toèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Boja trake";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Boja linije";
            // Rotiraj is shared with TeeCommanMsg_Rotate and the ROTATE entry of the phrase table.
            TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Rotiraj";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Slika";
            TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Oznake";
            TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool = "Napomena";
            TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Ne mogu obrisati pretka";
            // Ends with an ellipsis, the same caption form as the load and save chart texts.
            TeeProCo.Units.TeeProCo.TeeMsg_Load = "Uèitaj...";
            // Written into TeeConst, although the fields around it are TeeProCo ones. The two
            // units are filled in one interleaved sequence.
            TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Nije odabrana serija";
            TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Grafikon";
            TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Serije grafikona";
            // The action captions and hints from here on come in pairs. Each caption carries an &
            // accelerator, and each hint is a plain sentence without one.
            TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
            TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Prebaci 2D / 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Aktivno";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Prikaži / Sakrij seriju";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Uredi grafikon";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Uredi...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Kopiraj na Clipboard";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Kopiraj";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Prikaži pregled grafikona";
            // Accelerator on p, inside the word, with the same trailing ellipsis as the Edit and
            // Save action captions.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "Is&pis...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Prikaži / Sakrij osi";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Osi";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Prikaži / Sakrij linije";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Linije";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Prikaži / Sakrij legendu";
            // Accelerator on g. The Lines caption just above already uses L.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "Le&genda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Uredi Serije";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Prikaži / Sakrij oznake serija";
            // Accelerator on n. The Axes caption above already uses O.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "Oz&nake";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Snimi grafikon";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Snimi...";
            // Stupac again, this time for the candle bar style.
            TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Stupac";
            // Negative option labels. Like TeeMsg_NoGrid, TeeMsg_NoPoint, TeeMsg_NoLine and
            // TeeMsg_NoCircle below, each starts with Nema.
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Nema otvaranja";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Nema zatvaranja";
            TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Nema visokog";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Nema niskog";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Opseg boja";
            // Wire-frame and dot-frame labels. The WIREFRAME and DOTFRAME entries of the phrase
            // table use related, shorter forms.
            TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Žièani prikaz";
            TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Toèkasti prikaz";
            TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Položaji";
            TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Nema tablica";
            TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Nema toèke";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Nema linije";
            // Oznake again, the same word as TeeMsg_Marks.
            TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Oznake";
            TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Nema kruga";
            TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linije";
            TeeProCo.Units.TeeProCo.TeeMsg_Border = "Okvir";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Pasivni otpor";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reaktivni otpor";
            // Stupac, here naming a column.
            TeeProCo.Units.TeeProCo.TeeMsg_Column = "Stupac";
            // Left as Separator, matching the SEPARATOR entry of the phrase table.
            TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separator";
            // Has a trailing space, as TeeMsg_CustomAxesEditor does, so text appended directly
            // after it stays separated from the word.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Lijevak";
            // A format pattern for funnel percentages, not display text. Keep its digit
            // placeholders.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
            // Three quota texts, for exceeding, within and below. They are plain phrases without
            // specifiers.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Prelazi kvotu";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = "Unutar kvote";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = "Ispod kvote";
            TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Kalendar";
            // Compound names written without a space, like TeeMsg_ValuesGanttNextTask in TeeConst.
            TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaToèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "SlikaToèka";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "SlikaStupac";
            // Has no specifier; the limit is stated in words.
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "Tekst serije: Indeks polja treba biti veæi od nule.";
            TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Poèetak";
            // Matches the TRANSPARENCY entry of the phrase table.
            TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Prozirnost";
            TeeProCo.Units.TeeProCo.TeeMsg_Box = "Kutija";
            TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "Ekstra Izlaz";
            TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "Blagi Izlaz";
            TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Broj strane";
            // Written into TeeConst. The TEXT FILE entry of the phrase table holds the same words.
            TeeConst.Units.TeeConst.TeeMsg_TextFile = "Tekstualna datoteka";
            TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Pomakni toèku";
            TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "Vrijednosti prilike";
            // Last assignment. When the method returns, every field listed here holds its Croatian
            // value, and no other field of TeeConst or TeeProCo has been changed by this method.
            TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "Vrijednosti navoda";
        }

        /// <summary>
        /// Builds the phrase table once. Later calls leave the existing table untouched, so edits
        /// made to it at run time survive repeated calls to TeeSetCroatian. After Finalization the
        /// field is null again, and the next call rebuilds the table from scratch.
        /// </summary>
        public static void TeeCreateCroatian() {
            // This null test is the only thing that prevents a second list from being allocated.
            // The test and the assignment are not synchronised, so the first call should be made
            // from a single thread.
            if (TeeCroatian.TeeCroatianLanguage == null) {
                // The new list belongs to this class and is released only through Finalization.
                // Name lookups on a TStringList ignore letter case by default, and when a key
                // occurs more than once the first matching line is the one returned.
                TeeCroatian.TeeCroatianLanguage = new TStringList();
                // Assigning Text splits the string on line breaks, and each line becomes one
                // "KEY=Value" entry for name/value lookup. The key is the text before the first =,
                // and the value is the rest of the line.
                TeeCroatian.TeeCroatianLanguage.Text = 
                    "LABELS=Oznake\r" +
                    "DATASET=Skup podataka\r" +
                    "ALL RIGHTS RESERVED.=Sva prava zadržana.\r" +
                    "APPLY=Prijmeni\r" +
                    "CLOSE=Zatvori\r" +
                    "OK=OK\r" +
                    "ABOUT TEECHART PRO V7.0=O TeeChart Pro v7.0\r" +
                    "OPTIONS=Opcije\r" +
                    "FORMAT=Format\r" +
                    "TEXT=Tekst\r" +
                    "GRADIENT=Preljev\r" +
                    "SHADOW=Sjena\r" +
                    "POSITION=Položaj\r" +
                    "LEFT=Lijevo\r" +
                    "TOP=Gore\r" +
                    "CUSTOM=Korisnièki\r" +
                    "PEN=Olovka\r" +
                    "PATTERN=Uzorak\r" +
                    "SIZE=Velièina\r" +
                    "BEVEL=Reljefni rub\r" +
                    "INVERTED=Obrnuto\r" +
                    "INVERTED SCROLL=Obrnuto skrolanje\r" +
                    "BORDER=Okvir\r" +
                    "ORIGIN=Ishodište\r" +
                    "USE ORIGIN=Koristi ishodište\r" +
                    "AREA LINES=Linije podruèja\r" +
                    "AREA=Podruèje\r" +
                    "COLOR=Boja\r" +
                    "SERIES=Serija\r" +
                    "SUM=Zbroj\r" +
                    "DAY=Dan\r" +
                    "QUARTER=Tromjeseèje\r" +
                    "(MAX)=(max)\r" +
                    "(MIN)=(min)\r" +
                    "VISIBLE=Vidljivo\r" +
                    "CURSOR=Kursor\r" +
                    "GLOBAL=Globalno\r" +
                    "X=X\r" +
                    "Y=Y\r" +
                    "Z=Z\r" +
                    "3D=3D\r" +
                    "HORIZ. LINE=Horiz. linija\r" +
                    "LABEL AND PERCENT=Oznaka i postotak\r" +
                    "LABEL AND VALUE=Oznaka i vrijednost\r" +
                    "LABEL AND PERCENT TOTAL=Oznaka i ukupni postotak\r" +
                    "PERCENT TOTAL=Ukupni postotak\r" +
                    "MSEC.=msec.\r" +
                    "SUBTRACT=Oduzmi\r" +
                    "MULTIPLY=Pomnoži\r" +
                    "DIVIDE=Podijeli\r" +
                    "STAIRS=Zvijezde\r" +
                    "MOMENTUM=Moment\r" +
                    "AVERAGE=Prosjek\r" +
                    "XML=XML\r" +
                    "HTML TABLE=HTML Tablica\r" +
                    "EXCEL=Excel\r" +
                    "NONE=Ništa\r" +
                    "(NONE)=(Ništa)\r" +
                    "WIDTH=Širina\r" +
                    "HEIGHT=Visina\r" +
                    "COLOR EACH=Oboji svako\r" +
                    "STACK=Stog\r" +
                    "STACKED=Naslagano\r" +
                    "STACKED 100%=Naslagano do 100%\r" +
                    "AXIS=Os\r" +
                    "LENGTH=Duljina\r" +
                    "CANCEL=Prekini\r" +
                    "SCROLL=Skrolanje\r" +
                    "INCREMENT=Prirast\r" +
                    "VALUE=Vrijednost\r" +
                    "STYLE=Stil\r" +
                    "JOIN=Unija\r" +
                    "AXIS INCREMENT=Prirast osi\r" +
                    "AXIS MAXIMUM AND MINIMUM=Minimum i maksimum osi\r" +
                    "% BAR WIDTH=% širine stupca\r" +
                    "% BAR OFFSET=% pomaka stupca\r" +
                    "BAR SIDE MARGINS=Boène margine stupca\r" +
                    "AUTO MARK POSITION=Položaj aut. oznaka\r" +
                    "DARK BAR 3D SIDES=Tamne strane 3D stupca\r" +
                    "MONOCHROME=Crno/bijelo\r" +
                    "COLORS=Boje\r" +
                    "DEFAULT=Podrazumijevano\r" +
                    "MEDIAN=Medijan\r" +
                    "IMAGE=Slika\r" +
                    "DAYS=Dani\r" +
                    "WEEKDAYS=Radni dani\r" +
                    "TODAY=Danas\r" +
                    "SUNDAY=Nedjelja\r" +
                    "MONTHS=Mjeseci\r" +
                    "LINES=Linije\r" +
                    "UPPERCASE=Velika slova\r" +
                    "STICK=Palica\r" +
                    "CANDLE WIDTH=Širina svijeæe\r" +
                    "BAR=Stupac\r" +
                    "OPEN CLOSE=Otvoreno/zatvoreno\r" +
                    "DRAW 3D=Crtaj 3D\r" +
                    "DARK 3D=Tamno 3D\r" +
                    "SHOW OPEN=Prikaži otvoreno\r" +
                    "SHOW CLOSE=Prikaži zatvoreno\r" +
                    "UP CLOSE=Zatvoreno gore\r" +
                    "DOWN CLOSE=Zatvoreno dolje\r" +
                    "CIRCLED=Kružno\r" +
                    "CIRCLE=Krug\r" +
                    "3 DIMENSIONS=3 dimenzije\r" +
                    "ROTATION=Rotacija\r" +
                    "RADIUS=Radijus\r" +
                    "HOURS=Sati\r" +
                    "HOUR=Sat\r" +
                    "MINUTES=Minute\r" +
                    "SECONDS=Sekunde\r" +
                    "FONT=Pismo\r" +
                    "INSIDE=Unutra\r" +
                    "ROTATED=Rotirano\r" +
                    "ROMAN=Rimski\r" +
                    "TRANSPARENCY=Prozirnost\r" +
                    "DRAW BEHIND=Crtaj iza\r" +
                    "RANGE=Opseg\r" +
                    "PALETTE=Paleta\r" +
                    "STEPS=Koraci\r" +
                    "GRID=Mreža\r" +
                    "GRID SIZE=Velièina mreže\r" +
                    "ALLOW DRAG=Dozvoli povlaèenje\r" +
                    "AUTOMATIC=Automatski\r" +
                    "LEVEL=Razina\r" +
                    "LEVELS POSITION=Položaji razina\r" +
                    "SNAP=Prisloni\r" +
                    "FOLLOW MOUSE=Slijedi miša\r" +
                    "TRANSPARENT=Prozirno\r" +
                    "ROUND FRAME=Zaobljeni okvir\r" +
                    "FRAME=Okvir\r" +
                    "START=Start\r" +
                    "END=Kraj\r" +
                    "MIDDLE=Sredina\r" +
                    "NO MIDDLE=Nema sredine\r" +
                    "DIRECTION=Smjer\r" +
                    "DATASOURCE=Izvor podataka\r" +
                    "AVAILABLE=Dostupno\r" +
                    "SELECTED=Odabrana\r" +
                    "CALC=Izraèunaj\r" +
                    "GROUP BY=Grupiraj po\r" +
                    "OF=od\r" +
                    "HOLE %=Rupa %\r" +
                    "RESET POSITIONS=Resetiraj poziciju\r" +
                    "MOUSE BUTTON=Tipke miša\r" +
                    "ENABLE DRAWING=Ukljuèi crtanje\r" +
                    "ENABLE SELECT=Ukljuèi odabiranje\r" +
                    "ORTHOGONAL=Pravokutno\r" +
                    "ANGLE=Ugao\r" +
                    "ZOOM TEXT=Uveæanje teksta\r" +
                    "PERSPECTIVE=Perspektiva\r" +
                    "ZOOM=Uveæanje\r" +
                    "ELEVATION=Elevacija\r" +
                    "BEHIND=Iza\r" +
                    "AXES=Osi\r" +
                    "SCALES=Skale\r" +
                    "TITLE=Naslov\r" +
                    "TICKS=Crtice\r" +
                    "MINOR=Najmanji\r" +
                    "CENTERED=Centrirano\r" +
                    "CENTER=Centar\r" +
                    "PATTERN COLOR EDITOR=Editor uzoraka\r" +
                    "START VALUE=Poèetna vrijednost\r" +
                    "END VALUE=Krajnja vrijednost\r" +
                    "COLOR MODE=Režim boje\r" +
                    "LINE MODE=Režim linije\r" +
                    "HEIGHT 3D=Visina 3D\r" +
                    "OUTLINE=Obrub\r" +
                    "PRINT PREVIEW=Pretpregled ispisa\r" +
                    "ANIMATED=Animirano\r" +
                    "ALLOW=Dozvoli\r" +
                    "DASH=Crtica\r" +
                    "DOT=Toèka\r" +
                    "DASH DOT DOT=Crtica toèka toèka\r" +
                    "PALE=Blijedo\r" +
                    "STRONG=Snažno\r" +
                    "WIDTH UNITS=Jedinice širine\r" +
                    "FOOT=Podnožje\r" +
                    "SUBFOOT=Pot-podnožje\r" +
                    "SUBTITLE=Podnaslov\r" +
                    "LEGEND=Legenda\r" +
                    "COLON=Kolona\r" +
                    "AXIS ORIGIN=Poèetak osi\r" +
                    "UNITS=Jedinice\r" +
                    "PYRAMID=Piramida\r" +
                    "DIAMOND=Romb\r" +
                    "CUBE=Kocka\r" +
                    "TRIANGLE=Trokut\r" +
                    "STAR=Zvijezda\r" +
                    "SQUARE=Kvadrat\r" +
                    "DOWN TRIANGLE=Trokut dolje\r" +
                    "SMALL DOT=Mala toèka\r" +
                    "LOAD=Uèitaj\r" +
                    "FILE=Datoteka\r" +
                    "RECTANGLE=Pravokutnik\r" +
                    "HEADER=Zaglavlje\r" +
                    "CLEAR=Isprazni\r" +
                    "ONE HOUR=Jedan sat\r" +
                    "ONE YEAR=Jedna godina\r" +
                    "ELLIPSE=Elipsa\r" +
                    "CONE=Stožac\r" +
                    "ARROW=Strelica\r" +
                    "CYLLINDER=Valjak\r" +
                    "TIME=Vrijeme\r" +
                    "BRUSH=Èetka\r" +
                    "LINE=Linija\r" +
                    "VERTICAL LINE=Vertikalna linija\r" +
                    "AXIS ARROWS=Strelice osi\r" +
                    "MARK TIPS=Oznaèi vrhove\r" +
                    "DASH DOT=Crtica toèka\r" +
                    "COLOR BAND=Obojena vrpca\r" +
                    "COLOR LINE=Obojena linija\r" +
                    "INVERT. TRIANGLE=Obrn. trokut\r" +
                    "INVERT. PYRAMID=Obrn. piramida\r" +
                    "INVERTED PYRAMID=Obrnuta piramida\r" +
                    "SERIES DATASOURCE TEXT EDITOR=Tekstualni editor izvora podataka serije\r" +
                    "SOLID=Ispunjeno\r" +
                    "WIREFRAME=Žièano\r" +
                    "DOTFRAME=Toèkasto\r" +
                    "SIDE BRUSH=Boèna èetka\r" +
                    "SIDE=Strana\r" +
                    "SIDE ALL=Sve strane\r" +
                    "ROTATE=Rotiraj\r" +
                    "SMOOTH PALETTE=Glatka paleta\r" +
                    "CHART TOOLS GALLERY=Galerija alata grafikona\r" +
                    "ADD=Dodaj\r" +
                    "BORDER EDITOR=Editor okvira\r" +
                    "DRAWING MODE=Režim crtanja\r" +
                    "CLOSE CIRCLE=Zatvoreni krug\r" +
                    "PICTURE=Slika\r" +
                    "NATIVE=Prirodno\r" +
                    "DATA=Podaci\r" +
                    "KEEP ASPECT RATIO=Saèuvaj proporcije\r" +
                    "COPY=Kopiraj\r" +
                    "SAVE=Snimi\r" +
                    "SEND=Pošalji\r" +
                    "INCLUDE SERIES DATA=Ukljuèi podatke serije\r" +
                    "FILE SIZE=Velièina datoteke\r" +
                    "INCLUDE=Ukljuèi\r" +
                    "POINT INDEX=Indeks toèke\r" +
                    "POINT LABELS=Oznaka toèke\r" +
                    "DELIMITER=Graniènik\r" +
                    "DEPTH=Dubina\r" +
                    "COMPRESSION LEVEL=Razina kompresije\r" +
                    "COMPRESSION=Kompresija\r" +
                    "PATTERNS=Uzorci\r" +
                    "LABEL=Oznaka\r" +
                    "GROUP SLICES=Grupiraj komada\r" +
                    "EXPLODE BIGGEST=Izdvoji najveæi\r" +
                    "TOTAL ANGLE=Ukupan kut\r" +
                    "HORIZ. SIZE=Horiz. velièina\r" +
                    "VERT. SIZE=Vert. velièina\r" +
                    "SHAPES=Oblici\rINFLATE MARGINS=Uveæaj margine\r" +
                    "QUALITY=Kvaliteta\r" +
                    "SPEED=Brzina\r" +
                    "% QUALITY=% Kvalitete\r" +
                    "GRAY SCALE=Siva skala\r" +
                    "PERFORMANCE=Performanse\r" +
                    "BROWSE=Pregledaj\r" +
                    "TILED=Mozaik\r" +
                    "HIGH=Visoko\r" +
                    "LOW=Nisko\r" +
                    "DATABASE CHART=Grafikon baze podataka\r" +
                    "NON DATABASE CHART=Grafikon bez baze podataka\r" +
                    "HELP=Pomoæ\r" +
                    "NEXT >=Naprijed >\r" +
                    "< BACK=< Natrag\r" +
                    "TEECHART WIZARD=TeeChart èarobnjak\r" +
                    "PERCENT=Postotak\r" +
                    "PIXELS=Toèke\r" +
                    "ERROR WIDTH=Širina greške\r" +
                    "ENHANCED=Poboljšano\r" +
                    "VISIBLE WALLS=Vidljivi zidovi\r" +
                    "ACTIVE=Aktivno\r" +
                    "DELETE=Briši\r" +
                    "ALIGNMENT=Poravnanje\r" +
                    "ADJUST FRAME=Prilagodi okvir\r" +
                    "HORIZONTAL=Horizontalno\r" +
                    "VERTICAL=Vertikalno\r" +
                    "VERTICAL POSITION=Vertikalna pozicija\r" +
                    "NUMBER=Broj\r" +
                    "LEVELS=Razine\r" +
                    "OVERLAP=Prekrivanje\r" +
                    "STACK 100%=Stog 100%\r" +
                    "MOVE=Pomakni\r" +
                    "CLICK=Klik\r" +
                    "DELAY=Odgoda\r" +
                    "DRAW LINE=Crtaj liniju\r" +
                    "FUNCTIONS=Funkcije\r" +
                    "SOURCE SERIES=Serije-izvori\r" +
                    "ABOVE=Iznad\r" +
                    "BELOW=Ispod\r" +
                    "Dif. Limit=Raz. limita\r" +
                    "WITHIN=iz\r" +
                    "EXTENDED=Prošireno\r" +
                    "STANDARD=Standardno\r" +
                    "STATS=Statistika\r" +
                    "FINANCIAL=Financijsko\r" +
                    "OTHER=Ostalo\r" +
                    "TEECHART GALLERY=TeeChart galerija\r" +
                    "CONNECTING LINES=Povezujuæe linije\r" +
                    "REDUCTION=Smanjenje\r" +
                    "LIGHT=Svjetlo\r" +
                    "INTENSITY=Intenzitet\r" +
                    "FONT OUTLINES=Obrub pisma\r" +
                    "SMOOTH SHADING=Glatko sjenèenje\r" +
                    "AMBIENT LIGHT=Svjetlo okoline\r" +
                    "MOUSE ACTION=Akcija miša\r" +
                    "CLOCKWISE=U smjeru kazaljke\r" +
                    "ANGLE INCREMENT=Prirast kuta\r" +
                    "RADIUS INCREMENT=Prirast polumjera\r" +
                    "PRINTER=Pisaè\r" +
                    "SETUP=Podešavanje\r" +
                    "ORIENTATION=Orijentacija\r" +
                    "PORTRAIT=Portret\r" +
                    "LANDSCAPE=Krajolik\r" +
                    "MARGINS (%)=Margine (%)\r" +
                    "MARGINS=Margine\r" +
                    "DETAIL=Detalji\r" +
                    "MORE=Više\r" +
                    "PROPORTIONAL=Proporcionalno\r" +
                    "VIEW MARGINS=Pogledaj margine\r" +
                    "RESET MARGINS=Resetiraj margine\r" +
                    "PRINT=Ispiši\r" +
                    "TEEPREVIEW EDITOR=Editor Tee predpregleda\r" +
                    "ALLOW MOVE=Dozvoli pomicanje\r" +
                    "ALLOW RESIZE=Dozvoli promjenu velièine\r" +
                    "SHOW IMAGE=Prikaži sliku\r" +
                    "DRAG IMAGE=Pomakni sliku\r" +
                    "AS BITMAP=kao bitmapa\r" +
                    "SIZE %=Velièina %\r" +
                    "FIELDS=Polja\r" +
                    "SOURCE=Izvor\r" +
                    "SEPARATOR=Separator\r" +
                    "NUMBER OF HEADER LINES=Broj linija zaglavlja\r" +
                    "COMMA=Zarez\r" +
                    "EDITING=Ureðivanje\r" +
                    "TAB=Tabulator\r" +
                    "SPACE=Razmak\r" +
                    "ROUND RECTANGLE=Zaobljeni pravokutnik\r" +
                    "BOTTOM=Na dnu\r" +
                    "RIGHT=Desno\r" +
                    "C PEN=C olovka\r" +
                    "R PEN=R olovka\r" +
                    "C LABELS=C oznake\r" +
                    "R LABELS=R oznake\r" +
                    "MULTIPLE BAR=Višestruki stupac\r" +
                    "MULTIPLE AREAS=Višestruko podruèje\r" +
                    "STACK GROUP=Grupa stoga\r" +
                    "BOTH=Oba\r" +
                    "BACK DIAGONAL=Dijagonalno nazad\r" +
                    "B.DIAGONAL=Dijag. nazad\r" +
                    "DIAG.CROSS=Diag. križ\r" +
                    "WHISKER=Brkovi\r" +
                    "CROSS=Križ\r" +
                    "DIAGONAL CROSS=Dijagonalni križ\r" +
                    "LEFT RIGHT=Lijevo desno\r" +
                    "RIGHT LEFT=Desno lijevo\r" +
                    "FROM CENTER=Iz centra\r" +
                    "FROM TOP LEFT=Iz gornjeg lijevog ugla\r" +
                    "FROM BOTTOM LEFT=Iz donjeg lijevog ugla\r" +
                    "SHOW WEEKDAYS=Prikaži radne dane\r" +
                    "SHOW MONTHS=Prikaži mjesece\r" +
                    "SHOW PREVIOUS BUTTON=Prikaži prethodnu tipku\r" +
                    "SHOW NEXT BUTTON=Prikaži sljedeæu tipku\r" +
                    "TRAILING DAYS=Preostali dani\r" +
                    "SHOW TODAY=Prikaži danas\r" +
                    "TRAILING=Preostali\r" +
                    "LOWERED=Sniženo\r" +
                    "RAISED=Povišeno\r" +
                    "HORIZ. OFFSET=Horiz. pomak\r" +
                    "VERT. OFFSET=Vert. pomak\r" +
                    "INNER=Unutra\r" +
                    "LEN=Dužina\r" +
                    "AT LABELS ONLY=Samo na oznakama\r" +
                    "MAXIMUM=Maksimum\r" +
                    "MINIMUM=Minimum\r" +
                    "CHANGE=Promijeni\r" +
                    "LOGARITHMIC=Logaritamski\r" +
                    "LOG BASE=Baza log.\r" +
                    "DESIRED INCREMENT=Željeni prirast\r" +
                    "(INCREMENT)=(Prirast)\r" +
                    "MULTI-LINE=Višestruko-linijski\r" +
                    "MULTI LINE=Višestruka linija\r" +
                    "RESIZE CHART=Promijeni velièinu grafikona\r" +
                    "X AND PERCENT=X i postotak\r" +
                    "X AND VALUE=X i vrijednost\r" +
                    "RIGHT PERCENT=Desni postotak\r" +
                    "LEFT PERCENT=Lijevi postotak\r" +
                    "LEFT VALUE=Lijeva vrijednost\r" +
                    "RIGHT VALUE=Desna vrijednost\r" +
                    "PLAIN=Èist\r" +
                    "LAST VALUES=Posljednja vrijednost\r" +
                    "SERIES VALUES=Vrijednosti serija\r" +
                    "SERIES NAMES=Imena serija\r" +
                    "NEW=Novo\r" +
                    "EDIT=Uredi\rPANEL COLOR=Boja panela\r" +
                    "TOP BOTTOM=Gore dolje\r" +
                    "BOTTOM TOP=Dolje gore\r" +
                    "DEFAULT ALIGNMENT=Podrazumijevano poravnanje\r" +
                    "EXPONENTIAL=Eksponencijal\r" +
                    "LABELS FORMAT=Format oznaka\r" +
                    "MIN. SEPARATION %=Min. odvajanje %\r" +
                    "YEAR=Godina\r" +
                    "MONTH=Mjesec\r" +
                    "WEEK=Tjedan\r" +
                    "WEEKDAY=Radni dan\r" +
                    "MARK=Oznaka\r" +
                    "ROUND FIRST=Zaokruži prvi\r" +
                    "LABEL ON AXIS=Oznaka na osi\r" +
                    "COUNT=Broj\r" +
                    "POSITION %=Pozicija %\r" +
                    "START %=Start %\r" +
                    "END %=Kraj %\r" +
                    "OTHER SIDE=Druga strana\r" +
                    "INTER-CHAR SPACING=Razmak meðu znakovima\r" +
                    "VERT. SPACING=Vertikalni razmak\r" +
                    "POSITION OFFSET %=Pomak položaja %\r" +
                    "GENERAL=Opæenito\r" +
                    "MANUAL=Ruèno\r" +
                    "PERSISTENT=Stalno\r" +
                    "PANEL=Panel\r" +
                    "ALIAS=Alias\r" +
                    "2D=2D\r" +
                    "ADX=ADX\r" +
                    "BOLLINGER=Bollingerova vrpca\r" +
                    "TEEOPENGL EDITOR=OpenGL Editor\r" +
                    "FONT 3D DEPTH=Dubina 3D pisma\r" +
                    "NORMAL=Normalno\r" +
                    "TEEFONT EDITOR=Editor pisma\r" +
                    "CLIP POINTS=Toèke spoja\r" +
                    "CLIPPED=Spojeno\r" +
                    "3D %=3D %\r" +
                    "QUANTIZE=Kvantiziraj\r" +
                    "QUANTIZE 256=Kvantiziraj 256\r" +
                    "DITHER=Dither\r" +
                    "VERTICAL SMALL=Vert. malo\r" +
                    "HORIZ. SMALL=Horiz. malo\r" +
                    "DIAG. SMALL=Dijag. malo\r" +
                    "BACK DIAG. SMALL=Dijag. obrnuto malo\r" +
                    "DIAG. CROSS SMALL=Dijag. križno malo\r" +
                    "MINIMUM PIXELS=Minimalno piksela\r" +
                    "ALLOW SCROLL=Dozvoli skrolanje\r" +
                    "SWAP=Zamijeni\r" +
                    "GRADIENT EDITOR=Editor preljeva\r" +
                    "TEXT STYLE=Stil teksta\r" +
                    "DIVIDING LINES=Linije podjele\r" +
                    "SYMBOLS=Simboli\r" +
                    "CHECK BOXES=Check box-ovi\r" +
                    "FONT SERIES COLOR=Boja pisma serije\r" +
                    "LEGEND STYLE=Stil legende\r" +
                    "POINTS PER PAGE=Toèaka po stranici\r" +
                    "SCALE LAST PAGE=Skaliraj zadnju stranicu\r" +
                    "CURRENT PAGE LEGEND=Legenda trenutne stranice\r" +
                    "BACKGROUND=Pozadina\r" +
                    "BACK IMAGE=Pozadinska slika\r" +
                    "STRETCH=Razvuci\r" +
                    "TILE=Mozaik\r" +
                    "BORDERS=Okviri\r" +
                    "CALCULATE EVERY=Izraèunaj svaki\r" +
                    "NUMBER OF POINTS=Broj toèaka\r" +
                    "RANGE OF VALUES=Raspon vrijednosti\r" +
                    "FIRST=Prvi\r" +
                    "LAST=Posljednji\r" +
                    "ALL POINTS=Sve toèke\r" +
                    "DATA SOURCE=Izvor podataka\r" +
                    "WALLS=Zidovi\r" +
                    "PAGING=Stranièenje\r" +
                    "CLONE=Duplikat\r" +
                    "TITLES=Naslovi\r" +
                    "TOOLS=Alati\r" +
                    "EXPORT=Izvoz\r" +
                    "CHART=Grafikon\r" +
                    "BACK=Natrag\r" +
                    "LEFT AND RIGHT=Lijevo i desno\r" +
                    "SELECT A CHART STYLE=Izaberi stil grafikona\r" +
                    "SELECT A DATABASE TABLE=Izaberi tablicu baze\r" +
                    "TABLE=Tablica\r" +
                    "SELECT THE DESIRED FIELDS TO CHART=Izaberi željena polja za grafikon\r" +
                    "SELECT A TEXT LABELS FIELD=Izaberi polje tekstualnih oznaka\r" +
                    "CHOOSE THE DESIRED CHART TYPE=Izaberi željeni tip grafikona\r" +
                    "CHART PREVIEW=Pretpregled grafikona\r" +
                    "SHOW LEGEND=Prikaži legendu\r" +
                    "SHOW MARKS=Prikaži oznake\r" +
                    "FINISH=Završi\r" +
                    "RANDOM=Sluèajno\r" +
                    "DRAW EVERY=Crtaj svaki\r" +
                    "ARROWS=Strelice\r" +
                    "ASCENDING=Rastuæe\r" +
                    "DESCENDING=Opadajuæe\r" +
                    "VERTICAL AXIS=Vertikalna os\r" +
                    "DATETIME=DatumSat\r" +
                    "TOP AND BOTTOM=Gornji i donji\r" +
                    "HORIZONTAL AXIS=Horizontalna os\r" +
                    "PERCENTS=Postoci\r" +
                    "VALUES=Vrijednosti\r" +
                    "FORMATS=Formati\r" +
                    "SHOW IN LEGEND=Prikaži u legendi\r" +
                    "SORT=Redoslijed\r" +
                    "MARKS=Oznake\r" +
                    "BEVEL INNER=Unutarnji reljefni rub\r" +
                    "BEVEL OUTER=Vanjski reljefni rub\r" +
                    "PANEL EDITOR=Editor panela\r" +
                    "CONTINUOUS=Nastavljeno\r" +
                    "HORIZ. ALIGNMENT=Horiz. poravnanje\r" +
                    "EXPORT CHART=Izvoz grafikona\r" +
                    "BELOW %=Ispod %\r" +
                    "BELOW VALUE=Ispod vrijednosti\r" +
                    "NEAREST POINT=Najbliža taèka\r" +
                    "DRAG MARKS=Pomakni naslove\r" +
                    "TEECHART PRINT PREVIEW=Pretpregled ispisa\r" +
                    "X VALUE=Vrijednost X\r" +
                    "X AND Y VALUES=Vrijednosti X i Y\r" +
                    "SHININESS=Sjaj\r" +
                    "ALL SERIES VISIBLE=Sve serije vidljive\r" +
                    "MARGIN=Margina\r" +
                    "DIAGONAL=Dijagonala\r" +
                    "LEFT TOP=Lijevo gore\r" +
                    "LEFT BOTTOM=Lijevo dole\r" +
                    "RIGHT TOP=Desno gore\r" +
                    "RIGHT BOTTOM=Desno dole\r" +
                    "EXACT DATE TIME=Toèan DatumSat\r" +
                    "RECT. GRADIENT=Gradijent\r" +
                    "CROSS SMALL=Križno malo\r" +
                    "AVG=Prosjek\r" +
                    "FUNCTION=Funkcija\r" +
                    "AUTO=Auto\r" +
                    "ONE MILLISECOND=Jedna milisekunda\r" +
                    "ONE SECOND=Jedna sekunda\r" +
                    "FIVE SECONDS=Pet sekundi\r" +
                    "TEN SECONDS=Deset sekundi\r" +
                    "FIFTEEN SECONDS=Petnaest sekundi\r" +
                    "THIRTY SECONDS=Trideset sekundi\r" +
                    "ONE MINUTE=Jedna minuta\r" +
                    "FIVE MINUTES=Pet minuta\r" +
                    "TEN MINUTES=Deset minuta\r" +
                    "FIFTEEN MINUTES=Petnaest minuta\r" +
                    "THIRTY MINUTES=Trideset minuta\r" +
                    "ONE HOUR=Jedan sat\r" +
                    "TWO HOURS=Dva sata\r" +
                    "SIX HOURS=Šest sati\r" +
                    "TWELVE HOURS=Dvanaest sati\r" +
                    "ONE DAY=Jedan dan\r" +
                    "TWO DAYS=Dva dana\r" +
                    "THREE DAYS=Tri dana\r" +
                    "ONE WEEK=Jedan tjedan\r" +
                    "HALF MONTH=Pola mjeseca\r" +
                    "ONE MONTH=Jedan mjesec\r" +
                    "TWO MONTHS=Dva mjeseca\r" +
                    "THREE MONTHS=Tri mjeseca\r" +
                    "FOUR MONTHS=Èetiri mjeseca\r" +
                    "SIX MONTHS=Šest mjeseci\r" +
                    "IRREGULAR=Nepravilno\r" +
                    "CLICKABLE=Dopustiti klik\r" +
                    "ROUND=Zaokružiti\r" +
                    "FLAT=Ravno\r" +
                    "PIE=Torta\r" +
                    "HORIZ. BAR=Horiz. stupac\r" +
                    "BUBBLE=Balon\r" +
                    "SHAPE=Oblik\r" +
                    "POINT=Toèka\r" +
                    "FAST LINE=Brza linija\r" +
                    "CANDLE=Svijeæa\r" +
                    "VOLUME=Volumen\r" +
                    "HORIZ LINE=Horiz. linija\r" +
                    "SURFACE=Površina\r" +
                    "LEFT AXIS=Lijeva os\r" +
                    "RIGHT AXIS=Desna os\r" +
                    "TOP AXIS=Gornja os\r" +
                    "BOTTOM AXIS=Donja os\r" +
                    "CHANGE SERIES TITLE=Promijeni natpise serija\r" +
                    "DELETE %S ?=Briši %s ?\r" +
                    "DESIRED %S INCREMENT=Željeni %s priraštaj\r" +
                    "INCORRECT VALUE. REASON: %S=Netoèna vrednost. Razlog: %s\r" +
                    "FillSampleValues NumValues must be > 0=Popunjene sluèajne vrijednosti trebaju biti veæe od 0.\r" +
                    "VISIT OUR WEB SITE !=Posjetite našu Web stranicu!\r" +
                    "SHOW PAGE NUMBER=Prikaži broj stranice\r" +
                    "PAGE NUMBER=Broj stranice\r" +
                    "PAGE %D OF %D=Stranica %d od %d\r" +
                    "TEECHART LANGUAGES=TeeChart jezici\r" +
                    "CHOOSE A LANGUAGE=Izaberi jezik\r" +
                    "SELECT ALL=Odaberi sve\r" +
                    "MOVE UP=Pomakni gore\r" +
                    "MOVE DOWN=Pomakni dole\r" +
                    "DRAW ALL=Iscrtaj sve\r" +
                    "TEXT FILE=Tekstualna datoteka\r" +
                    "IMAG. SYMBOL=Imag. simbol\r" +
                    "DRAG REPAINT=Iscrtavanje povlaèenja\r" +
                    "NO LIMIT DRAG=Povlaèenje bez ogranièenja\r" +
                    "PERIOD=Period\r" +
                    "UP=Gore\r" +
                    "DOWN=Dolje\r" +
                    "SHADOW EDITOR=Editor sjene\r" +
                    "CALLOUT=Strip-balon\r" +
                    "TEXT ALIGNMENT=Poravnavanje teksta\r" +
                    "DISTANCE=Udaljenost\r" +
                    "ARROW HEAD=Glava strelice\r" +
                    "POINTER=Pokazivaè\r" +
                    "AVAILABLE LANGUAGES=Dostupni jezici\r" +
                    "CALCULATE USING=Izraèunaj koristeæi\r" +
                    "EVERY NUMBER OF POINTS=Svaki broj toèaka\r" +
                    "EVERY RANGE=Svaki raspon\r" +
                    "INCLUDE NULL VALUES=Ukljuèujuæi Null vrijednosti\r" +
                    "DATE=Datum\r" +
                    "ENTER DATE=Unesi datum\r" +
                    "ENTER TIME=Unesi vrijeme\r" +
                    "BEVEL SIZE=Velièina reljefnog ruba\r" +
                    "CYLINDER=Valjak\r" +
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
                    "LEFT TRIANGLE=Lijevi trokut\r" +
                    "RIGHT TRIANGLE=Desni trokut\r" +
                    "CONSTANT=Konstanta\r" +
                    "SHOW LABELS=Prikaži oznake\r" +
                    "SHOW COLORS=Prikaži boje\r" +
                    "XYZ SERIES=Serija XYZ\r" +
                    "SHOW X VALUES=Prikaži X vrijednosti\r" +
                    "DELETE ROW=Obriši red\r" +
                    "VOLUME SERIES=Volumna serija\r" +
                    "ACCUMULATE=Akumuliraj\r" +
                    "SINGLE=Jednostruko\r" +
                    "REMOVE CUSTOM COLORS=Ukloni korisnièke boje\r" +
                    "STEP=Korak\r" +
                    "USE PALETTE MINIMUM=Koristi minimum palete\r" +
                    "AXIS MAXIMUM=Maksimum osi\r" +
                    "AXIS CENTER=Središte osi\r" +
                    "AXIS MINIMUM=Minimum osi\r" +
                    "DAILY (NONE)=Dnevno (ništa)\r" +
                    "WEEKLY=Tjedno\r" +
                    "MONTHLY=Mjeseèno\r" +
                    "BI-MONTHLY=Dvomjeseèno\r" +
                    "QUARTERLY=Tromjeseèno\r" +
                    "YEARLY=Godišnje\r" +
                    "DATETIME PERIOD=DatumSat period\r" +
                    "SMOOTH=Glatko\r" +
                    "INTERPOLATE=Interpoliraj\r" +
                    "START X=Start X\r" +
                    "NUM. POINTS=Broj toèaka\r" +
                    "COLOR EACH LINE=Oboji svaku liniju\r" +
                    "CASE SENSITIVE=Pazi na velika/mala slova\r" +
                    "SORT BY=Sortiraj po\r" +
                    "CALCULATION=Izraèun\r" +
                    "GROUP=Grupiraj\r" +
                    "DRAG STYLE=Stil povlaèenja\r" +
                    "WEIGHT=Težina\r" +
                    "EDIT LEGEND=Uredi legendu\r" +
                    "IGNORE NULLS=Ignoriraj Null-ove\r" +
                    "OFFSET=Pomak\r" +
                    "LIGHT 0=Svjetlo 0\r" +
                    "LIGHT 1=Svjetlo 1\r" +
                    "LIGHT 2=Svjetlo 2\r" +
                    "DRAW STYLE=Stil crtanja\r" +
                    "POINTS=Toèke\r" +
                    "DEFAULT BORDER=Podrazumijevani okvir\r" +
                    "SQUARED=Kvadratno\r" +
                    "SEPARATION=Razdvajanje\r" +
                    "ROUND BORDER=Zakrivljeni rubovi\r" +
                    "NUMBER OF SAMPLE VALUES=Broj sluèajnih vrijednosti\r" +
                    "DIF. LIMIT=Dif. limit\r" +
                    "RESIZE PIXELS TOLERANCE=Promijeni toleranciju piksela\r" +
                    "FULL REPAINT=Potpuno iscrtavanje\r" +
                    "END POINT=Krajnja toèka\r" +
                    "BAND 1=Traka 1\r" +
                    "BAND 2=Traka 2\r" +
                    "GRID 3D SERIES=Serija 3D-mreža\r" +
                    "TRANSPOSE NOW=Preuredi odmah\r" +
                    "PERIOD 1=Period 1\r" +
                    "PERIOD 2=Period 2\r" +
                    "PERIOD 3=Period 3\r" +
                    "HISTOGRAM=Histogram\r" +
                    "EXP. LINE=Eksp. linija\r" +
                    "MACD=MACD\r" +
                    "WEIGHTED=Pridjeljene težine\r" +
                    "WEIGHTED BY INDEX=Pridjeljene težine po indeksu\r" +
                    "DARK BORDER=Tamni rub\r" +
                    "PIE SERIES=Serija torta\r" +
                    "FOCUS=Fokus\r" +
                    "EXPLODE=Razdvoji\r" +
                    "BOX SIZE=Velièina kutije\r" +
                    "REVERSAL AMOUNT=Inverzna suma\r" +
                    "PERCENTAGE=Postotak\r" +
                    "COMPLETE R.M.S.=Èitav R.M.S.\r" +
                    "BUTTON=Tipka\r" +
                    "ALL=Sve\r" +
                    "START AT MIN. VALUE=Start od min. vrijednosti\r" +
                    "EXECUTE !=Izvrši !\r" +
                    "WEB URL=Web URL\r" +
                    "FACTOR=Faktor\r" +
                    "SELF STACK=Naslaži se\r" +
                    "SIDE LINES=Boène linije\r" +
                    "CHART FROM TEMPLATE (*.TEE FILE)=Grafikon po predlošku (*.TEE datoteka)\r" +
                    "OPEN TEECHART TEMPLATE FILE FROM=Otvori TeeChart datoteku predloška iz\r" +
                    "EXPORT DIALOG=Dijalog izvoza\r" +
                    "BINARY=Binarno\r" +
                    "POINT COLORS=Boje toèaka\r" +
                    "OUTLINE GRADIENT=Preljev obruba\r" +
                    "CLOSE LOCATION VALUE=Vrijednost bliske lokacije\r" +
                    "COMMODITY CHANNEL INDEX=Indeks robnog kanala\r" +
                    "CROSS POINTS=Toèke križanja\r" +
                    "ON BALANCE VOLUME=Na kolièinu bilance\r" +
                    "SMOOTHING=Ravnomjernost\r" +
                    "TREND=Trend\r" +
                    "VOLUME OSCILLATOR=Oscilator kolièine\r" +
                    "BALANCE=Bilanca\r" +
                    "RADIAL OFFSET=Radijalni pomak\r" +
                    "RADIAL=Radijalno\r" +
                    "COVER=Pokrij\r" +
                    "ARROW WIDTH=Širina strelice\r" +
                    "ARROW HEIGHT=Dužina strelice\r" +
                    "DEFAULT COLOR=Podrazum. boja\r" +
                    "VALUE SOURCE=Izvor vrijednosti";
            }
        }

        /// <summary>
        /// Makes Croatian the active language. The order of the steps matters.
        /// </summary>
        public static void TeeSetCroatian() {
            // The table must exist before it is published. On a first call, doing the assignment
            // first would install a null table.
            TeeCroatian.TeeCreateCroatian();
            // TeeLanguage then refers to this class's list and does not own a copy. Freeing the
            // list in Finalization leaves TeeLanguage referring to a freed object unless it has
            // been switched to another language before that.
            TeeConst.Units.TeeConst.TeeLanguage = TeeCroatian.TeeCroatianLanguage;
            // The constants are replaced after the table is installed, so both phrase sources are
            // Croatian when the next form or chart is built.
            TeeCroatian.TeeCroatianConstants();
            // Assigned on every call, so a value left behind by a previously active language does
            // not carry over into Croatian.
            TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
        }

        /// <summary>
        /// Runs at module unload through the handler registered in the class constructor. It may
        /// also be called directly, and it tolerates a table that was never created.
        /// </summary>
        public static void Finalization() {
            // FreeAndNil takes a ref object parameter. A typed field cannot be passed there
            // directly, so a local object copy is used.
            object o = TeeCroatian.TeeCroatianLanguage;
            // Frees the list and sets the local variable to null.
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref o);
            // Writes the null back into the field. This resets the class, so a later
            // TeeCreateCroatian call builds a new table instead of using the freed one.
            TeeCroatian.TeeCroatianLanguage = o as TStringList;
        }

        /// <summary>
        /// Empty method, called once from the class constructor.
        /// </summary>
        public static void Initialization() {
            
        }
    }
}

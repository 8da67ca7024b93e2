/*
 * Switches the charting component's visible text to Hebrew by writing process-wide static fields
 * that other units read. Callers go through TeeSetHebrew. It has TeeCreateHebrew build, at most
 * once, a TStringList mapping English caption keys to Hebrew text, and hands that list to
 * TeeConst.TeeLanguage. It then has TeeHebrewConstants overwrite the TeeConst and TeeProCo message
 * fields and sets the two language flags. The class constructor runs the class constructors of the
 * units involved, starts the table field at null and passes Finalization on as a finalize handler.
 * Finalization frees the table and nulls the field, so a later TeeSetHebrew builds a fresh table.
 */
namespace TeeHebrew.Units {
using Borland.Delphi;
using Borland.Vcl;
/// <summary>
/// Hebrew language pack for the charting component. TeeSetHebrew is the entry point; the other
/// members support it or release what it builds.
/// </summary>
public sealed class TeeHebrew
{
		/// <summary>
		/// Caption table built by TeeCreateHebrew. It stays null until the first TeeSetHebrew call,
		/// and Finalization sets it back to null.
		/// </summary>
		public static TStringList TeeHebrewLanguage;
		/// <summary>
		/// The class constructors of the units this code reads or writes are run first. That way
		/// their static fields, such as the TeeConst and TeeProCo message strings, already hold
		/// their initial values before anything here assigns to them or reads from them.
		/// </summary>
		static TeeHebrew() {
			// The units are forced in dependency order: System first, then Classes and SysUtils,
			// then the charting units that declare the message fields.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			// RunClassConstructor runs a type's static constructor at most once per application
			// domain. If Classes was already initialized elsewhere, this line returns without
			// doing anything, so the order written here only matters the first time.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			// SysUtils is the unit whose FreeAndNil is called by Finalization, so its class
			// constructor has finished before that handler can be reached.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// TeeConst declares the TeeMsg_ fields written by TeeHebrewConstants, the TeeLanguage
			// field and the two language flags set by TeeSetHebrew, and TeeMsg_TeeExtension, which
			// is read while the file messages are built. Running it here finishes its static setup
			// before this class continues with its own.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			// TeeProCo declares the other fields written below: the TeeCommanMsg_ group and the
			// TeeProCo TeeMsg_ fields. It is initialized right after TeeConst so that both units
			// are ready before either is written.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			// Starts with no table, so the first TeeCreateHebrew call always builds one.
			TeeHebrewLanguage = null;
			// Passes Finalization as a _FinalizeHandler, so the table can be released at shutdown
			// without the caller having to free it.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			// Initialization has an empty body, so this call has no effect.
			Initialization();
		}
		/// <summary>
		/// Overwrites the component's global message strings with Hebrew text. Only the fields
		/// assigned here change; any message not listed keeps its current value. The method only
		/// assigns, so calling it again writes the same values.
		/// </summary>
		internal static void TeeHebrewConstants() {
			// Lines run top to bottom and write fields of both TeeConst and TeeProCo, interleaved
			// rather than grouped by unit. Each line stands alone. Order only matters for the few
			// fields written twice, which are noted where they occur.
			TeeConst.Units.TeeConst.TeeMsg_Copyright = "ãåã áøðãä 1995-2009 ©";
			// The bound '> 0' is fixed text inside the message. No argument supplies it, so the
			// string has no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "øàùåï òøê ùì î÷øà çééá ìéäåú > 0";
			// Like the first-value message, it carries its bound as fixed text. Here the bound is
			// followed by a percent sign that is part of the stored value.
			TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "øåçá öáò ùì î÷øà çééá ìéäåú > 0%";
			// Plain text with no placeholder, unlike the next message, which takes one argument.
			TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "àéï úøùéí-àáà ìáãå÷ î÷åø ðúåðéí";
			// The single %s comes after the colon and takes one string argument. For example, an
			// argument Query1 gives the fixed words, a colon, a space and then Query1.
			TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "àéï î÷åø ðúåðéí ðëåï: %s";
            // The placeholder count stays at zero. This string is used without formatting
            // arguments.
            TeeConst.Units.TeeConst.TeeMsg_FillSample = "çééáéí ìéäåú > 0 FillSampleValues òøëéí îéñôøééí ùì";
            // Fixed text only. The slash between its two words is a literal character, not a
            // separator the code splits on.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "öéø ùì úàøéê/æîï ìà éëåì ìéäåú ìåâøéèîé";
			// The comparison '>= 0' is stored as text, and nothing is substituted into this
			// message.
			TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "öéø ìåâøéèîé ùì òøëéíïîéå åî÷ñ çééá ìéäåú >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "äôøãä ùì úååéåú % çééá ìéäåú âãåì î-0";
			// Another bound written as fixed text; no argument is passed in.
			TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "äâãìú öéø çééáú ìéäåú >= 0";
			// Pairs with AxisMaxMin on the next line. One message states the rule for the minimum
			// and the other the rule for the maximum, each with its operator, '<=' or '>=',
			// written into the text.
			TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "òøê îéðîìé ùì öéø çééáú ìéäåú <= î÷ñéîåí";
			TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "òøê î÷ñéîìé ùì öéø çééáú ìéäåú >= îéðéîåí";
			// The smallest allowed base, 2, appears only as text here.
			TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "áñéñ ìåâøéèîé ùì öéø çééá ìéäåú >= 2";
			// The property name MaxPointsPerPage stays in Latin letters inside the Hebrew text, so
			// it still reads as the identifier a developer sets.
			TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "çééá ìéäåú >= 0 MaxPointsPerPage";
			// Has two %d placeholders, filled in order with the lower and upper bound.
			TeeConst.Units.TeeConst.TeeMsg_3dPercent = "3D effect percent must be between %d and %d";
			// No placeholder; the whole message is fixed text.
			TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "úìåéåú çåæøåú ùì ñéãøåú àñåøåú";
			// The value starts with a space before '16k Color', and that space is part of what is
			// stored.
			TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = " 16k Color öøéê ìäåôòä èåáä";
			// Two %s placeholders. The first is filled with the part and the second with the
			// whole.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s of %s";
			// The \r splits this text into two lines where it is drawn.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rof %s";
			// This is a number format mask, not display text. The trailing % is literal and the
			// mask is not translated.
			TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
			// Thousands-separated mask with up to three decimals, for example 1234.5 -> "1,234.5".
			TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
			// Scientific mask used for logarithmic values. The quoted "x10" is emitted literally,
			// for example 1500 -> "1.5 x10 E+3".
			TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
			// Axis captions, not error messages: no placeholder and no & hot-key marker.
			TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "ëåúøú ùì öåø";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "úååéåú ùì öéø";
			// Both bounds, 0 and 60, are written into the text, so the message reads the same
			// whatever value was rejected.
			TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "îøååç ùì øòðåï çééá ìéäåú áéï 0 ì 60";
			// Starts with a space and keeps the property path Series.ParentChart in Latin letters.
			TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = " ìà ùééê Series.ParentChart";
			// The gallery and stack captions from here to GalleryHorizLine carry no & marker, so
			// none of them sets a hot key.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "÷å";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "ð÷åãä";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "ùèç";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "òîåãåú";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "òîåãåú àåô÷éåú";
			TeeConst.Units.TeeConst.TeeMsg_Stack = "òøéîä";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "òåâä";
			TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "îòâì";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "÷å îäéø";
			// Holds the same text as TeeMsg_HorizLine further down. The two fields are set
			// separately, so changing one leaves the other as it is.
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "÷å àåô÷é";
			// PieSample1 to PieSample8 are eight separate fields, each given one word, and none is
			// built from another.
			TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "îëåðéåú";
			TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "èìôåðéí";
			TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "ùåìçðåú";
			TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "îñëéí";
			TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "îðåøåú";
			TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "îé÷ìãåú";
			TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "àåôðééí";
			// Last of the eight pie sample words. There is no ninth field, so the count stays at
			// eight.
			TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "ëéñàåú";
			// This is a font name, so it must stay a font installed on the system rather than a
			// translated word.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
			// Takes one argument. The %s comes first in the stored text, so the argument lands in
			// front of the fixed word.
			TeeConst.Units.TeeConst.TeeMsg_Editing = "%s òøéëä";
			// Captions for the gallery tabs. Like the other captions here, they are plain words
			// with no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "ñèðãøã";
			TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "îåøçá";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "ôåð÷öéåú";
			// The & marks the menu hot-key letter. TeeLanguageHotKeyAtEnd is set to false in
			// TeeSetHebrew, so the & is kept where it is placed within the text.
			TeeConst.Units.TeeConst.TeeMsg_EditChart = "ì&òøåê úøùéí";
			// The & sits inside the second word, so the letter after it becomes the hot key. The
			// '...' ends this caption.
			TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "äöâ ìôð&é äãôñä...";
			// Here the '...' is stored at the start of the string, whereas PrintPreview above
			// stores it at the end. The & still sits just before its hot-key letter.
			TeeConst.Units.TeeConst.TeeMsg_ExportChart = "...éö&åà úøùéí";
			// This caption also starts with '...' but has no & marker, so it has no hot key.
			TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "...öéøéí àéùééí";
			// The first %s is filled with the owning object and the second with the class name.
			TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Invalid Editor Class: %s";
			// Only one %s, before the colon, so this message takes a single argument, unlike
			// InvalidEditorClass above, which takes two.
			TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: ììà òåøê ãå-ùéç";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "çõ";
			TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "ñéåí&";
			TeeConst.Units.TeeConst.TeeMsg_ExpNext = "äáà&>";
			// GanttSample1 to GanttSample10 are ten separate fields numbered from 1, each holding
			// one short phrase.
			TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "âðè";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "úåëðéú";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "àá-èéôåñ";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "ôéèåç";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "îçéøåú";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "ùéåå÷";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "áãé÷ä";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "ééöåø";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "ðéôåé";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "âéøñä çãùä";
			// The tenth and last Gantt sample field; nothing past 10 is assigned here.
			TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "áð÷àåú";
			// Dialog titles for renaming and naming a series: plain text with no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "úùðä ëåúøú ùì ñéãøä";
			TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "ëúøú ùì ñéãøä çãùä";
			TeeConst.Units.TeeConst.TeeMsg_DateTime = "úàøéê æîï";
			// The four axis names follow the order top, bottom, left, right, matching the field
			// names.
			TeeConst.Units.TeeConst.TeeMsg_TopAxis = "öéø òìéåï";
			TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "öéø úçúåï";
			TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "öéø ùîàì";
			TeeConst.Units.TeeConst.TeeMsg_RightAxis = "öéø éîéï";
			// Takes one argument. The %s sits between a leading space and question mark and the
			// following word, so with Series1 the name takes the place of %s and the other
			// characters stay where they are.
			TeeConst.Units.TeeConst.TeeMsg_SureToDelete = " ? %s ìîçå÷";
			// The & is placed inside the first word, and the colon at the end belongs to the label
			// text.
			TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "ò&öåá úàøéê åæîï:";
			TeeConst.Units.TeeConst.TeeMsg_Default = "áøéøú îçãì";
			// Same & placement as the date-time format label above, but without the trailing
			// colon.
			TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "ò&öåá òøëéí";
			TeeConst.Units.TeeConst.TeeMsg_Maximum = "î÷ñéîåí";
			TeeConst.Units.TeeConst.TeeMsg_Minimum = "îéðéîåí";
			// One %s between the two words. A single argument fills it, and the words on either
			// side stay fixed.
			TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "øöåéä %s äâãìä";
			// The value starts and ends with a space, and the %s is joined directly to the word
			// after it. An argument X therefore gives a space, then X, then that word with no
			// space between them.
			TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = " %sòøê ìà ðëåï. ñéáä ";
			// The square brackets and hh:nn:ss are literal characters, not placeholders, so this
			// string needs no arguments.
			TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Enter [Number of Days] [hh:nn:ss]";
			// The question mark is stored as the first character, before the Hebrew words.
			TeeConst.Units.TeeConst.TeeMsg_SureToApply = "?ìééùí ùéðåééí";
			// The parentheses are part of the stored value.
			TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(ñéãøåú ðáçøåú)";
			// Caption with an & inside the first word; no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_RefreshData = "ø&òðåï ðúåðéí";
			// The font size is a numeric string. It must stay a number, because it is parsed
			// rather than shown.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
			// The editor size is a numeric string and must stay a number, for the same reason.
			TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "416";
			// The four arithmetic function names follow the order add, subtract, multiply, divide.
			// Each is a single word.
			TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "ìäåñéó";
			TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "ìäçñéø";
			TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "ìäëôéì";
			TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "ìçì÷";
			// High, low and average function names; plain words with no marker or placeholder.
			TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "âáåä";
			TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "ðîåê";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "îîåöò";
			// Gallery captions for the shape and bubble series types.
			TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "öåøä";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "áåòä";
			// TeeMsg_FunctionNone is a bare word, while TeeMsg_None on the next line wraps its
			// word in parentheses. They are separate texts and can differ.
			TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "òåè÷";
			TeeConst.Units.TeeConst.TeeMsg_None = "(ëìåí)";
			// These are code-template fragments with braces, not UI captions, so they stay in
			// English.
			TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Private declarations }";
			TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Public declarations }";
			// The default font name must name an installed font.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
			// The bound '> 0' is written into the text; nothing is substituted.
			TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "âåãì ùì ôåéðèø çééá ìéäåú > 0";
			// Starts with '...' and the product name in Latin letters, and has an & inside the
			// Hebrew word, so that word supplies the hot key.
			TeeConst.Units.TeeConst.TeeMsg_About = "...TeeChart àåã&åú";
			// The only tc field given a Hebrew value in this method.
			TeeConst.Units.TeeConst.tcAdditional = "ðåñó";
			// Palette and category names left in English.
			TeeConst.Units.TeeConst.tcDControls = "Data Controls";
			TeeConst.Units.TeeConst.tcQReport = "QReport";
			// A plain word with no & or colon, unlike TeeMsg_AskDataSet below, which is the
			// labelled form with a hot key.
			TeeConst.Units.TeeConst.TeeMsg_DataSet = "Dataset";
			// The & marks the hot-key letter and the trailing colon is part of the label.
			TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Dataset:";
			// Caption for the single-record data source choice; no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "øùåîä áåããä";
			// The colon is stored at the start of the string, and the & sits inside the second
			// word.
			TeeConst.Units.TeeConst.TeeMsg_AskDataSource = ":î÷åø ð&úåðéí";
			TeeConst.Units.TeeConst.TeeMsg_Summary = "ñéëåí";
			// The bound '>= 0' is fixed text, as in the other range messages.
			TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "îùê ôåð÷öéä çééá ìéäåú >= 0";
			TeeConst.Units.TeeConst.TeeMsg_WizardTab = "òñ÷éí";
            // The product name and the Hebrew word are joined with no space between them.
            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChartàùó";
			// Short caption with an & inside the word, so it has a hot key.
			TeeConst.Units.TeeConst.TeeMsg_ClearImage = "ìð&÷åú";
			// Starts with '...' and has an & after the first letter.
			TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "...ò&éåï";
			// The question mark is stored first, and the Latin wizard name joins the Hebrew text
			// through a hyphen.
			TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "?TeeChart Wizard-áèåç ùøåöä ìñâåø àú ä";
			// One %s between the fixed words, filled with a single string argument.
			TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "ìà ÷ééí %s ùãä";
			TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "öéø òåî÷";
			// A single word with no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_PieOther = "àçø";
			// Sample text for shape gallery items, kept literal.
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
			// Axis value list names stay as the single letters X and Y.
			TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
			// Same text as TeeMsg_GalleryPie, though the two fields are set on their own.
			TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "òåâä";
            // Same text as TeeMsg_GalleryBar; changing one does not update the other.
            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "òîåãåú";
			// Name of the angle value list; a plain word.
			TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "æååéú";
			// Start, end and next-task value list names, in that order, matching the field names.
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "äúçìä";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "ñåó";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "îùéîä äáà";
			// Name of the radius value list; a plain word.
			TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "øãéåñ";
			// The arrow end value names stay in English.
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "EndX";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "EndY";
			// Legend, title and footer captions; plain words.
			TeeConst.Units.TeeConst.TeeMsg_Legend = "î÷øà";
			TeeConst.Units.TeeConst.TeeMsg_Title = "ëåúøú";
			TeeConst.Units.TeeConst.TeeMsg_Foot = "ëåúøú úçúåðä";
			// Plain word. It differs from the TeeProCo PeriodRange message, which is a full
			// sentence with a bound.
			TeeConst.Units.TeeConst.TeeMsg_Period = "îùê";
			// This TeeProCo field is assigned again further down. The later assignment is the
			// value left in place when this method returns.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "èååç äîùê";
			// A space at each end and one %s joined directly to the following word, so a single
			// argument is written with no space after it.
			TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = " %sìçùá ëì ";
			// Name of the small-dots pen style.
			TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "ð÷åãåú ÷èðåú";
			// The extension text is read at the moment this line runs. If the extension is changed
			// after TeeSetHebrew has run, these three messages keep the old extension until
			// TeeSetHebrew runs again.
			TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "*." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " úøùéí ìà ðëåï á÷åáõ";
			// If TeeMsg_TeeExtension is null, C# string concatenation treats it as empty, so the
			// message still builds, with '*.' followed directly by the space.
			TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = " *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " îáðä ìà ðëåï ùì ÷åáõ";
			// The same extension read as in the two lines above, so all three file messages name
			// the same '*.' pattern.
			TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "øé÷ *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " ÷åáõ";
			// Four Name and Desc pairs follow, for axes, walls, titles and 3D. In each pair, Desc
			// is the longer text for the category that Name labels.
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "öéøéí ùì úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "úëåðåú åàéøåéí öéøéí ùì úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "ãôðåú ùì úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "úëåðåú åàéøåééí ùì ãôðåú úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "ëåúøåú úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "úëåðåú åàéøåééí ùì ëåúøåú úøùéí";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "úøùéí úìú-îéîãé";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "úëåðåú åàéøåééí ùì úøùéí úìú-îéîãé";
			// The value ends with a trailing space, which is part of the stored text.
			TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "àéùé ";
			// TeeMsg_SeriesList is this same word with '...' added at the end.
			TeeConst.Units.TeeConst.TeeMsg_Series = "ñéãøåú";
			TeeConst.Units.TeeConst.TeeMsg_SeriesList = "ñéãøåú...";
			// Two %d placeholders, filled with the current page and the page count in that order.
			TeeConst.Units.TeeConst.TeeMsg_PageOfPages = " %d of %d ãó";
			// The %d is filled with the byte count, for example 2048 -> "2048 bytes".
			TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes";
			// Navigation captions in the order first, prior, next, last, matching the field names.
			TeeConst.Units.TeeConst.TeeMsg_First = "øàùåï";
			TeeConst.Units.TeeConst.TeeMsg_Prior = "÷åãí";
			TeeConst.Units.TeeConst.TeeMsg_Next = "äáà";
			TeeConst.Units.TeeConst.TeeMsg_Last = "àçøåï";
			// Insert and delete captions; plain words.
			TeeConst.Units.TeeConst.TeeMsg_Insert = "äåñôä";
			TeeConst.Units.TeeConst.TeeMsg_Delete = "ìîçå÷";
			// TeeMsg_Edit is assigned here and again later with the same text, so the final value
			// is the same either way.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit = "òøéëä";
			// Post and cancel captions; plain words.
			TeeConst.Units.TeeConst.TeeMsg_Post = "ìùìåç";
			TeeConst.Units.TeeConst.TeeMsg_Cancel = "ìáèì";
			// The parentheses are part of the value, as in TeeMsg_None.
			TeeConst.Units.TeeConst.TeeMsg_All = "(äëåì)";
			// Index and text captions; plain words.
			TeeConst.Units.TeeConst.TeeMsg_Index = "àéðã÷ñ";
			TeeConst.Units.TeeConst.TeeMsg_Text = "è÷ñè";
			// The & comes before B, so B is the hot key. The export captions stay in English.
			TeeConst.Units.TeeConst.TeeMsg_AsBMP = "as &Bitmap";
			// File dialog filter strings use the pattern description|mask, with pairs separated by
			// |. The | count must stay even, or the dialog shows mismatched entries.
			TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
			// The & comes before M, so M is the hot key.
			TeeConst.Units.TeeConst.TeeMsg_AsEMF = "as &Metafile";
			// Two description and mask pairs, so four |-separated fields.
			TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Enhanced Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
			// English message with no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Panel property is not set in Export format";
			// Style names that go on to shadow; each is a single plain word.
			TeeConst.Units.TeeConst.TeeMsg_Normal = "ðåøîìé";
			TeeConst.Units.TeeConst.TeeMsg_NoBorder = "àéï âáåìåú";
			TeeConst.Units.TeeConst.TeeMsg_Dotted = "î÷åá÷á";
			TeeConst.Units.TeeConst.TeeMsg_Colors = "öáòéí";
			TeeConst.Units.TeeConst.TeeMsg_Filled = "îîåìà";
			TeeConst.Units.TeeConst.TeeMsg_Marks = "ñéîðéí";
			TeeConst.Units.TeeConst.TeeMsg_Stairs = "îãøâåú";
			TeeConst.Units.TeeConst.TeeMsg_Points = "ð÷åãåú";
			TeeConst.Units.TeeConst.TeeMsg_Height = "âåáä";
			TeeConst.Units.TeeConst.TeeMsg_Hollow = "çìì";
			// Stays in English, as does Down Tri. below, which keeps its abbreviating dot.
			TeeConst.Units.TeeConst.TeeMsg_Point2D = "Point 2D";
			TeeConst.Units.TeeConst.TeeMsg_Triangle = "îùåìù";
			TeeConst.Units.TeeConst.TeeMsg_Star = "ëåëá";
			TeeConst.Units.TeeConst.TeeMsg_Circle = "òâåì";
			// The dot after Tri is part of the text.
			TeeConst.Units.TeeConst.TeeMsg_DownTri = "Down Tri.";
			TeeConst.Units.TeeConst.TeeMsg_Cross = "öìá";
			TeeConst.Units.TeeConst.TeeMsg_Diamond = "éäìåí";
			TeeConst.Units.TeeConst.TeeMsg_NoLines = "àéï ÷ååéí";
			// The percent sign is part of the caption, in the same way as the STACKED 100% entry
			// in the caption table.
			TeeConst.Units.TeeConst.TeeMsg_Stack100 = "òøéîä 100%";
			// Same text as TeeProCo TeeMsg_GalleryPyramid, but the two fields are set separately.
			TeeConst.Units.TeeConst.TeeMsg_Pyramid = "ôéøîéãä";
			TeeConst.Units.TeeConst.TeeMsg_Ellipse = "àìéôñä";
			// Caption for the inverted pyramid shape.
			TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "ôéøîéãä ìà ðëåðä";
			// Sides and all-sides captions; plain words.
			TeeConst.Units.TeeConst.TeeMsg_Sides = "öããéí";
			TeeConst.Units.TeeConst.TeeMsg_SideAll = "ëì äöããéí";
			TeeConst.Units.TeeConst.TeeMsg_Patterns = "úáðéåú";
			TeeConst.Units.TeeConst.TeeMsg_Exploded = "îôåööú";
			TeeConst.Units.TeeConst.TeeMsg_Shadow = "öì";
			TeeConst.Units.TeeConst.TeeMsg_SemiPie = "çöé-òåâä";
			TeeConst.Units.TeeConst.TeeMsg_Rectangle = "îìáï";
			// Caption for the vertical line style; the next line holds the horizontal one.
			TeeConst.Units.TeeConst.TeeMsg_VertLine = "÷å àðëé";
			// Same text as TeeMsg_GalleryHorizLine, set separately.
			TeeConst.Units.TeeConst.TeeMsg_HorizLine = "÷å àåô÷é";
			TeeConst.Units.TeeConst.TeeMsg_Line = "÷å";
			TeeConst.Units.TeeConst.TeeMsg_Cube = "÷åáééä";
			// Caption for the diagonal cross pattern.
			TeeConst.Units.TeeConst.TeeMsg_DiagCross = "öìá àìëñåðé";
			// Keeps the word Temp in Latin letters and ends with a space that is part of the
			// stored value.
			TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Temp ìà ðéîöà ñéôøééä ";
			// Same form as the previous message: Temp in Latin letters and a trailing space.
			TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Temp ìà éëåì ìéöåø ÷åáõ ";
			// The %d is filled with the numeric mail error code.
			TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Can not email TeeChart. Mapi Error: %d";
			// Two %d placeholders, filled with the bad index and the highest valid index.
			TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Series Delete: ValueIndex %d out of bounds (0 to %d).";
			// The & comes before J, so J is the hot key.
			TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "as &JPEG";
			// One description and mask pair, so two fields joined by a single '|'. The part after
			// it, *.jpg, is the mask the dialog matches.
			TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "JPEG files (*.jpg)|*.jpg";
			// The & comes before G, so G is the hot key.
			TeeConst.Units.TeeConst.TeeMsg_AsGIF = "as &GIF";
			// One pair, two fields, one '|'. The mask is *.gif.
			TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "GIF files (*.gif)|*.gif";
			// The & comes before P, so P is the hot key.
			TeeConst.Units.TeeConst.TeeMsg_AsPNG = "as &PNG";
			// One pair, two fields, one '|'. The mask is *.png.
			TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "PNG files (*.png)|*.png";
			// The & comes before X, not P, which shows that the marker can sit inside a word
			// rather than only at its start.
			TeeConst.Units.TeeConst.TeeMsg_AsPCX = "as PC&X";
			// One pair, two fields, one '|'. The mask is *.pcx.
			TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "PCX files (*.pcx)|*.pcx";
			// Starts with '...' and places the & inside the word.
			TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "...ù&ôä";
			// The TeeProCo gallery names begin here. Some stay in English, such as Bezier, Cursor,
			// Line Point, Wind Rose, BoxPlot and Smith.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "ôåìàø";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "ðø";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "ðôç";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "îùèç";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "îúàø";
			// Kept in English, as is Cursor below.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "ð÷åãä 3ãé";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "øàãø";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "èáòú";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Cursor";
			// The 3D prefix and the Hebrew word are stored together in one value.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "òîåãåú 3ãé";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "ðø âãåì";
			// Stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Line Point";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "äéñèåâøîä";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "îôì îéí";
			// Stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Wind Rose";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "ùòåï";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "öáò ùì ÷åé øùú";
			// BoxPlot and Horiz.BoxPlot both stay in English. The second keeps its abbreviating
			// dot with no space after it.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Horiz.BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "òîåãåú çéáåø";
			// Stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith";
			// Same text as TeeMsg_Pyramid, set separately.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "ôéøîéãä";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "îôä";
			// Kept in English. The bounds are written into the text, so they must match the range
			// the caller checks.
			TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Polynomial degree must be between 1 and 20";
			// The %d is filled with the upper bound of the valid index range.
			TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Answer Vector index must be between 1 and %d";
			// English message with no placeholder.
			TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Cannot process fitting";
			// The bound '> 0' is fixed text in this value.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "îùê æîï çééá ìéäåú > 0";
			// Kept in English, with the bounds 0 and 1 written into the text rather than passed
			// in.
			TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "ExpAverage Weight must be between 0 and 1";
			// Error bar and error gallery captions.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "òîåãä èòåéåú";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "èòåú";
			// The hyphen joins the two words into one caption.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "âáåä-ðîåê";
			// The momentum function names: the plain form and the division form.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "îåîðèåí";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "îåîðèåí ãéå";
			// Exponential, moving and exponential-moving average names, in the order of the field
			// names.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "îîåöò à÷ñô";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "îîåöò ðò";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "îîåöò ðò à÷ñô";
			// Kept as dotted initials in Latin letters.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
			// Stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Curve Fitting";
			// Three trend names follow: plain, exponential and logarithmic.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "îâîä";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "îâîä à÷ñô";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "îâîä ìåâøéèîé";
			// Stays in English, as do the next four function names.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Cumulative";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Std.Deviation";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
			// Abbreviated English name with a trailing dot.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Root Mean Sq.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
			// A single word; no placeholder.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "ñèå÷ñèé÷";
			// Kept as the Latin abbreviation ADX.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "ñôéøä";
			// Starts with '...' and ends with a space; the product name stays in Latin letters.
			TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "...TeeChart ôúç ";
			// Same shape as the load caption, without the trailing space.
			TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "...TeeChart ùîåø";
			// The product name stays in Latin letters inside the Hebrew text.
			TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "TeeChart Pro ÷áöéí";
			// Gallery tab names; Stats stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "àçøéí";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Stats";
			// Starts with a space, and its one %s comes first, filled with a single argument.
			TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = " %s ìà ðéîöà èåôñ ùì òåøê ñéãøåú";
			// The %d is filled with the error code and the %s with the URL, in that order.
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Error code: %d downloading Chart from URL: %s";
			// Same argument order as the chart message above: the %d error code first, then the %s
			// address. For example, code 404 and an address give 'Error code: 404 downloading
			// Series data from URL: ' followed by that address.
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Error code: %d downloading Series data from URL: %s";
			// Ends with '...'; no placeholder.
			TeeConst.Units.TeeConst.TeeMsg_Test = "...áãé÷ä";
			// The price value list names, in the order date, open, high, low, close, then offset.
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "úàøéê";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "ôúéçä";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "âáåä";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "ðîåê";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "ñâåø";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "àåôñè";
			// Stays in English.
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "StdError";
			// The 3D prefix is stored inside the value.
			TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "3D ÷åé øùú";
			// The word Bezier stays in Latin letters, and the bound '> 1' is fixed text.
			TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "çééá ìéäåú > 1 Bezier îñôø ùì ð÷åãåú";
			// The TeeCommanMsg_ group starts here. This value matches TeeMsg_Normal, but the two
			// fields are set separately.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "ðåøîìé";
			// Same text as TeeProCo TeeMsg_Edit.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "òøéëä";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "äãôñä";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "òåú÷";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "ùîåø";
			// Kept as 3D.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
			// Two %d placeholders, each followed by a degree sign, filled with the two rotation
			// angles.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = " %d°: äñúåááåú %d°: äòìàä";
			// Action name only. TeeCommanMsg_Rotating above carries the angles.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "ìñáá";
			// Two %d placeholders, filled with the two offsets.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = " %d :÷éæåæ àåô÷é  %d:÷éæåæ àðëé";
			// Action name only. TeeCommanMsg_Moving carries the offsets.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "ìðåò";
			// %% emits a literal percent sign after the formatted number, for example 150 -> "150
			// %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "%d %%: äâãìä/ä÷èðä";
			// The same words as in TeeCommanMsg_Zooming, but without its '%d %%: ' prefix, so this
			// one takes no argument.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "äâãìä/ä÷èðä";
			// The %d is filled with the depth percentage, and %% emits the percent sign.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
			// Action name only. TeeCommanMsg_Depthing carries the percentage.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "òåî÷";
			// Chart and panel captions; plain words.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "úøùéí";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "ìåç";
			// The %s is filled with the name of the mouse button or key to drag with.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "ëãé ìñåáá %s âøø";
			// Same shape as the rotate label: one %s placed between the fixed words.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "ëãé ìðåò %s âøø";
			// One %s; the same argument count as the other drag labels.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "ìäâãìä/ä÷èðä %s âøø";
			// One %s. The double space after 3D is part of the stored value.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "3D  ëãé ìùðåú âåãì %s âøø";
			// No placeholder. This label takes no argument, unlike the four labels above it.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "âøø ëôúåø ùîàì ëãé  ìäâãéì åëôúåø éîéï ëãé ìâìâì";
			// No placeholder, so no argument is passed.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "âøø ôìç ùì òåâä ëãé ìôúåç";
			// Two %d placeholders, and %% emits the percent sign after the second value.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "ðôúç: %d ôìç: %d %%";
			// The bound '>= 4' is written into the text.
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "îñôø ð÷åãåú çééá ìéäåú >= 4";
			// Fixed messages for point sets the triangulated surface cannot use.
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "ëì äð÷åãåú ÷åìéðàøéåú";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "ð÷åãåú ãåîåú - ìà éëåì ìáöò";
			// Gallery caption for the triangulated surface.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "ùèç îùåìù";
			TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "ëì äñéãøåú";
			// Same text as TeeCommanMsg_Edit as well as its own earlier value.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit = "òøéëä";
			// Financial gallery caption and cursor tool name.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "ôéððñé";
			TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "ñîï";
			// These tool names stay in English.
			TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Drag Marks";
			TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Axis Arrows";
			TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Draw Line";
			TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Nearest Point";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Color Band";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Color Line";
			TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Rotate";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Image";
			TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Mark Tips";
			// Fixed message with no placeholder.
			TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "ìà éëåì ìîçå÷ àú äàá";
			// Starts with '...'.
			TeeProCo.Units.TeeProCo.TeeMsg_Load = "...èòéðä";
			// A TeeConst field placed among TeeProCo assignments. Its unit comes from the prefix,
			// not from its position here.
			TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "ìà ðáçø ñéãøä";
			// Category names for the chart actions and the series actions.
			TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "úøùéí";
			TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "ñéãøåú ùì úøùéí";
			// Each action caption below has an & marker, and each ...Hint string has none. Here
			// the & comes before 3, so 3 is the hot key.
			TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
			// Stays in English. The slash and the spaces are literal.
			TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Switch 2D / 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "ôòé&ì";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "äöâ/äñúø ñéãøåú";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "òøéëú úøùéí";
			// Edit, Print and Save store '...' at the start of their captions. Copy and the toggle
			// captions do not.
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "...òø&éëä";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "äòú÷ ììåç";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "ò&åú÷";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "äöâ úøùéí ìôðé äãôñä";
			// The & sits inside the word, with '...' first, as in the edit caption.
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "...äã&ôñä";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "äöâ/äñúø öéøéí";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "ö&éøéí";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "äöâ/äñúø ÷åé øùú";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "÷&åé øùú";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "äöâ/äñúø î÷øà";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "î&÷øà";
			// A hint with no matching caption field written in this method.
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "òøéëä ñéãøåú";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "äöâ/äñúø ñîðéí ñéãøåú";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "ñéî&ðéí";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "ùîåø úøùéí";
			// Starts with '...' and has an & inside the word.
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "...ù&îåø";
			// Candle bar caption and the two missing-price messages.
			TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "òîåãåú";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "àéï îçéø ôúéçä";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "àéï îçéø ñâøä";
			// This assignment replaces the value set for the same field earlier in this method, so
			// this later text is the one that stays.
			TeeConst.Units.TeeConst.TeeMsg_NoLines = "ììà ÷åéí";
			// Messages for a missing high price and a missing low price.
			TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "àéï îçéø âáåä";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "àéï îçéø ðîåê";
			// Surface style captions: colour range, wire frame, dot frame.
			TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "úçåí öáòéí";
			TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "îñâøú çåè";
			TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "îñâøú ð÷åãåú";
			TeeProCo.Units.TeeProCo.TeeMsg_Positions = "ôåæéöéåú";
			// The three 'no' captions that follow differ in their second word only.
			TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "ììà ÷åé øùú";
			TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "ììà ð÷åãä";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "ììà ÷å";
			// Plain word; it differs from TeeMsg_AxisLabels, which is a longer phrase.
			TeeProCo.Units.TeeProCo.TeeMsg_Labels = "úååéåú";
			TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "ììà òâåì";
			TeeProCo.Units.TeeProCo.TeeMsg_Lines = "÷ååéí";
			TeeProCo.Units.TeeProCo.TeeMsg_Border = "âáåì";
			// Smith chart resistance and reactance captions.
			TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "äúðâãåú";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "äúðâãåú øà÷èéáé";
			TeeProCo.Units.TeeProCo.TeeMsg_Column = "èåø";
			TeeProCo.Units.TeeProCo.TeeMsg_Separator = "îôøéã";
			// Ends with a space that is part of the stored value.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segment ";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Funnel";
			// Shaped like the DefPercentFormat mask. If used as one, '0.00' forces two decimals,
			// so 12.5 gives 12.50 followed by ' %'.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Exceeds quota";
			// Starts with a space, unlike FunnelExceed above. The space is part of the stored
			// value.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " within quota";
			// Also starts with a space.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " or more below quota";
			TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "ìåç ùðä";
			// DeltaPoint and ImagePoint stay as single Latin words, while the image bar name is in
			// Hebrew.
			TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaPoint";
			TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "ImagePoint";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "òîåãú ãîåú";
			// English message with no placeholder.
			TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "SeriesText: Field index should be greater than zero.";
			// Single words; no placeholder.
			TeeProCo.Units.TeeProCo.TeeMsg_Origin = "î÷åø";
			TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "ù÷éôåú";
			TeeProCo.Units.TeeProCo.TeeMsg_Box = "úéáä";
			// Kept as the Latin words ExtrOut and MildOut.
			TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
			TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
			// Page number caption; a plain phrase.
			TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "îéñôø ãó";
			// The remaining entries stay in English.
			TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradient";
			// The %s is filled with the name of the item being saved.
			TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Save %s?";
			// English column captions.
			TeeConst.Units.TeeConst.TeeMsg_Property = "Property";
			TeeConst.Units.TeeConst.TeeMsg_Value = "Value";
			// English Yes and No.
			TeeConst.Units.TeeConst.TeeMsg_Yes = "Yes";
			TeeConst.Units.TeeConst.TeeMsg_No = "No";
			// The parentheses are part of the value.
			TeeConst.Units.TeeConst.TeeMsg_Image = "(image)";
			// These TeeProCo fields stay in English as well.
			TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Drag Point";
			TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
			TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
		}
		/// <summary>
		/// Builds the English-to-Hebrew caption table only once. Later calls find the field
		/// non-null and leave the existing table untouched, so edits to the text below only take
		/// effect in a process where the table has not yet been built.
		/// </summary>
		internal static void TeeCreateHebrew() {
			// The null check makes repeat calls cheap and keeps a single instance. After
			// Finalization has cleared the field, the next call builds a fresh table.
			if (TeeHebrewLanguage == null) {
				// The list belongs to this class: Finalization frees it, and TeeConst.TeeLanguage
				// only holds the same reference. The new list goes into the field before Text is
				// filled, so the field is non-null from this line on. TStringList splits each line
				// into a name and a value at its first '=', so a key can never contain '='. Keys
				// keep their spaces and symbols as part of the name, as in 'HOLE %' or 'DELETE %S
				// ?'. A value such as the one for 'PAGE %D OF %D' keeps its two %d placeholders in
				// the same order as the key.
				TeeHebrewLanguage = 
        new TStringList();
				// Assigning Text splits the string into lines at each '\r', giving one NAME=VALUE
				// entry per line. The trailing '\r' ends the last line, so no empty extra entry is
				// added.
				TeeHebrewLanguage.Text = "LABELS=\u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "DATASET=\u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "ALL RIGHTS RESERVED.=\u05db\u05dc \u05d4\u05d6\u05db\u05d5\u05d9\u05d5\u05ea \u05e9\u05de\u05d5\u05e8\u05d5\u05ea."
+ '\r' + "APPLY=\u05d4\u05d7\u05dc\u05d4"
+ '\r' + "CLOSE=\u05e1\u05d2\u05d5\u05e8"
+ '\r' + "OK=\u05de\u05d0\u05e9\u05e8"
+ '\r' + "ABOUT TEECHART PRO V7.0=\u05d0\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "OPTIONS=\u05d0\u05e4\u05e9\u05e8\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "FORMAT=\u05e1\u05d2\u05e0\u05d5\u05df"
+ '\r' + "TEXT=\u05e7\u05d5\u05d3"
+ '\r' + "GRADIENT=\u05de\u05e2\u05e8\u05d1\u05d9"
+ '\r' + "SHADOW=\u05e6\u05dc"
+ '\r' + "POSITION=\u05de\u05d9\u05e7\u05d5\u05dd"
+ '\r' + "LEFT=\u05e9\u05de\u05d0\u05dc"
+ '\r' + "TOP=\u05e2\u05dc\u05d9\u05d5\u05df"
+ '\r' + "CUSTOM=\u05de\u05d5\u05ea\u05d0\u05dd"
+ '\r' + "PEN=\u05d8\u05d5\u05e9 \u05e2\u05e4\u05e8\u05d5\u05df"
+ '\r' + "PATTERN=\u05ea\u05d1\u05e0\u05ea"
+ '\r' + "SIZE=\u05d2\u05d5\u05d3\u05dc"
+ '\r' + "BEVEL=\u05e9\u05d5\u05df"
+ '\r' + "INVERTED=\u05d4\u05e4\u05d5\u05da"
+ '\r' + "BORDER=\u05d2\u05d1\u05d5\u05dc"
+ '\r' + "ORIGIN=\u05de\u05d5\u05e6\u05d0"
+ '\r' + "USE ORIGIN=\u05d4\u05e9\u05ea\u05de\u05e9 \u05d1\u05de\u05d5\u05e6\u05d0"
+ '\r' + "AREA LINES=\u05d7\u05d9\u05e6\u05d5\u05ea"
+ '\r' + "AREA=\u05e9\u05d8\u05d7"
+ '\r' + "COLOR=\u05e6\u05d1\u05e2"
+ '\r' + "SERIES=\u05e1\u05d3\u05e8\u05d4"
+ '\r' + "SUM=\u05e1\u05db\u05d5\u05dd"
+ '\r' + "DAY=\u05d9\u05d5\u05dd"
+ '\r' + "QUARTER=\u05e8\u05d1\u05e2\u05d5\u05df"
+ '\r' + "(MAX)=(\u05de\u05d0\u05e4\u05e1)"
+ '\r' + "(MIN)=(\u05de\u05d9\u05df)"
+ '\r' + "VISIBLE=\u05e0\u05e8"
+ '\r' + "CURSOR=\u05e1\u05de\u05df"
+ '\r' + "GLOBAL=\u05db\u05dc\u05dc\u05d9"
+ '\r' + "X=\u05e7X"
+ '\r' + "Y=Y\u05e7"
+ '\r' + "Z=\u05e7Z"
+ '\r' + "3D=\u05e73"
+ '\r' + "HORIZ. LINE=\u05d7\u05d9\u05e6\u05d4 \u05d0\u05d5\u05e4\u05ea\u05d9\u05ea"
+ '\r' + "LABEL AND PERCENT=\u05ea\u05d5\u05d5\u05d9\u05ea \u05d5\u05d0\u05d7\u05d5\u05d6"
+ '\r' + "LABEL AND VALUE=\u05ea\u05d5\u05d5\u05d9\u05ea \u05d5\u05e2\u05e8\u05da"
+ '\r' + "LABEL AND PERCENT TOTAL=\u05ea\u05d5\u05d5\u05d9\u05ea \u05d5\u05d0\u05d7\u05d5\u05d6 \u05dc\u05db\u05dc"
+ '\r' + "PERCENT TOTAL=\u05d0\u05d7\u05d5\u05d6 \u05dc\u05db\u05dc"
+ '\r' + "MSEC.=1/1000\u05e9\u05e0\u05d9\u05d9\u05d4"
+ '\r' + "SUBTRACT=\u05d7\u05d9\u05e1\u05d5\u05e8"
+ '\r' + "MULTIPLY=\u05db\u05e4\u05dc\u05d4"
+ '\r' + "DIVIDE=\u05d7\u05de\u05dc\u05d4"
+ '\r' + "STAIRS=\u05de\u05d3\u05e8\u05d2\u05d5\u05ea"
+ '\r' + "MOMENTUM=\u05de\u05d5\u05de\u05e0\u05d8\u05d5\u05dd"
+ '\r' + "AVERAGE=\u05de\u05de\u05d5\u05e6\u05e2"
+ '\r' + "XML=XML"
+ '\r' + "HTML TABLE=\u05d8\u05d1\u05dc\u05ea HTML"
+ '\r' + "EXCEL=\u05d0\u05e7\u05e1\u05dc"
+ '\r' + "NONE=\u05d0\u05df \u05d0\u05d7\u05d3"
+ '\r' + "(NONE)=(\u05d0\u05df \u05d0\u05d7\u05d3)"
+ '\r' + "WIDTH=\u05e8\u05d5\u05d7\u05d1"
+ '\r' + "HEIGHT=\u05d2\u05d5\u05d1\u05d4"
+ '\r' + "COLOR EACH=\u05e6\u05d1\u05e2 \u05db\u05dc"
+ '\r' + "STACK=\u05d6\u05d5\u05e8"
+ '\r' + "STACKED=\u05de\u05d5\u05e2\u05e8\u05de\u05d9\u05dd"
+ '\r' + "STACKED 100%=\u05de\u05d5\u05e2\u05e8\u05de\u05d9\u05dd 100%"
+ '\r' + "AXIS=\u05e6\u05d9\u05e8"
+ '\r' + "LENGTH=\u05d0\u05d5\u05e8\u05da"
+ '\r' + "CANCEL=\u05d1\u05d8\u05dc"
+ '\r' + "SCROLL=\u05d2\u05dc\u05d9\u05dc\u05d4"
+ '\r' + "INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05dd"
+ '\r' + "VALUE=\u05e2\u05e8\u05da"
+ '\r' + "STYLE=\u05e1\u05d2\u05d9\u05e0\u05d5\u05df"
+ '\r' + "JOIN=\u05d7\u05d9\u05d1\u05d5\u05e8"
+ '\r' + "AXIS INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05de\u05d5\u05ea \u05e6\u05d9\u05e8"
+ '\r' + "AXIS MAXIMUM AND MINIMUM=\u05d4\u05de\u05e7\u05e1\u05d9\u05de\u05d5\u05dd \u05d5\u05d4\u05de\u05d9\u05e0\u05d9\u05de\u05d5\u05dd \u05e9\u05dc \u05e6\u05d9\u05e8"
+ '\r' + "% BAR WIDTH=\u05e8\u05d5\u05d7\u05d1 \u05d4\u05de\u05e2\u05e8\u05d3\u05d9\u05dd \u05d1%"
+ '\r' + "% BAR OFFSET=\u05d4\u05e7\u05d6\u05d6\u05ea \u05d4\u05de\u05e2\u05e8\u05d3\u05d9\u05dd \u05d1%"
+ '\r' + "BAR SIDE MARGINS=\u05d4\u05d2\u05d1\u05dc\u05d5\u05ea \u05d4\u05d7\u05d9\u05e6\u05e0\u05d9\u05d5\u05ea \u05e9\u05dc \u05d4\u05de\u05e2\u05e8\u05d9\u05db\u05d4"
+ '\r' + "AUTO MARK POSITION=\u05de\u05d9\u05e7\u05d5\u05dd \u05d4\u05d9\u05e6\u05d9\u05d9\u05ea\u05df \u05d0\u05d5\u05d8\u05d5\u05de\u05d8\u05d9"
+ '\r' + "DARK BAR 3D SIDES=\u05e6\u05d3 \u05db\u05d4\u05d4 \u05e9\u05dc \u05d4\u05de\u05e2\u05e8\u05db\u05d5\u05ea \u05ea\u05dc\u05ea \u05de\u05de\u05d3\u05d9"
+ '\r' + "MONOCHROME=\u05d7\u05d3 \u05d2\u05d5\u05d5\u05e0\u05d9"
+ '\r' + "COLORS=\u05e6\u05d1\u05e2\u05d9\u05dd"
+ '\r' + "DEFAULT=\u05d1\u05e8\u05d9\u05e8\u05ea \u05de\u05d7\u05d7\u05d9\u05dc"
+ '\r' + "MEDIAN=\u05d7\u05e6\u05d9\u05d5\u05df"
+ '\r' + "IMAGE=\u05ea\u05de\u05d5\u05e0\u05d4"
+ '\r' + "DAYS=\u05d9\u05de\u05d9\u05dd"
+ '\r' + "WEEKDAYS=\u05d9\u05de\u05d9 \u05d7\u05d5\u05dc"
+ '\r' + "TODAY=\u05d4\u05d9\u05d5\u05dd"
+ '\r' + "SUNDAY=\u05d9\u05d5\u05dd \u05e8\u05d0\u05e9\u05d5\u05df"
+ '\r' + "MONTHS=\u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "LINES=\u05e7\u05d5\u05d5\u05d9\u05dd"
+ '\r' + "UPPERCASE=\u05d2\u05d3\u05d5\u05dc \u05d0\u05d5\u05ea\u05d9\u05d5\u05ea"
+ '\r' + "STICK=\u05e0\u05e8"
+ '\r' + "CANDLE WIDTH=\u05e8\u05d5\u05d7\u05d1 \u05e0\u05e8 \u05e9\u05d9\u05e9"
+ '\r' + "BAR=\u05de\u05e2\u05e8\u05d3\u05d9\u05dd"
+ '\r' + "OPEN CLOSE=\u05e4\u05ea\u05d9\u05d7\u05d4 \u05e1\u05d2\u05d9\u05e8\u05d4"
+ '\r' + "DRAW 3D=\u05e6\u05d9\u05d9\u05e8 3\u05e7"
+ '\r' + "DARK 3D=\u05db\u05d4\u05d4 3\u05e7"
+ '\r' + "SHOW OPEN=\u05d4\u05e6\u05d2 \u05e4\u05ea\u05d9\u05d7\u05d4"
+ '\r' + "SHOW CLOSE=\u05d4\u05e6\u05d2 \u05e1\u05d2\u05d9\u05e8\u05d4"
+ '\r' + "UP CLOSE=\u05e1\u05d2\u05d9\u05e8\u05d4 \u05dc\u05de\u05e2\u05dc\u05d4"
+ '\r' + "DOWN CLOSE=\u05e1\u05d2\u05d9\u05e8\u05d4 \u05dc\u05de\u05d8\u05d4"
+ '\r' + "CIRCLED=\u05de\u05e2\u05d2\u05dc"
+ '\r' + "CIRCLE=\u05e2\u05d9\u05d2\u05d5\u05dc"
+ '\r' + "3 DIMENSIONS=3\u05e7\u05de\u05d3\u05d9"
+ '\r' + "ROTATION=\u05e1\u05d9\u05d1\u05d5\u05d1"
+ '\r' + "RADIUS=\u05e8\u05d3\u05d9\u05d5\u05e1"
+ '\r' + "HOURS=\u05e9\u05e2\u05d5\u05ea"
+ '\r' + "HOUR=\u05e9\u05e2\u05d4"
+ '\r' + "MINUTES=\u05d3\u05e7\u05d5\u05ea"
+ '\r' + "SECONDS=\u05e9\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "FONT=\u05d2\u05d5\u05e4\u05df"
+ '\r' + "INSIDE=\u05d1\u05e4\u05e0\u05d9\u05dd"
+ '\r' + "ROTATED=\u05de\u05e1\u05d5\u05d1\u05d1"
+ '\r' + "ROMAN=\u05e8\u05d5\u05de\u05d0\u05d9"
+ '\r' + "TRANSPARENCY=\u05e9\u05e7\u05d9\u05e4\u05d5\u05ea"
+ '\r' + "DRAW BEHIND=\u05e6\u05d9\u05d9\u05e8 \u05de\u05d0\u05d7\u05d5\u05e8\u05d4"
+ '\r' + "RANGE=\u05d8\u05d5\u05d5\u05d7"
+ '\r' + "PALETTE=\u05dc\u05d5\u05d7 \u05d4\u05e6\u05d1\u05e2\u05d9\u05dd"
+ '\r' + "STEPS=\u05e9\u05dc\u05d1\u05d9\u05dd"
+ '\r' + "GRID=\u05e8\u05e9\u05ea"
+ '\r' + "GRID SIZE=\u05d2\u05d5\u05d3\u05dc \u05e8\u05e9\u05ea"
+ '\r' + "ALLOW DRAG=\u05d0\u05e4\u05e9\u05e8 \u05d2\u05e8\u05d9\u05e8\u05d4"
+ '\r' + "AUTOMATIC=\u05d0\u05d5\u05d8\u05d5\u05de\u05d8\u05d9"
+ '\r' + "LEVEL=\u05e9\u05dc\u05d1"
+ '\r' + "LEVELS POSITION=\u05de\u05d9\u05e7\u05d5\u05dd \u05d4\u05e9\u05dc\u05d1\u05d9\u05dd"
+ '\r' + "SNAP=\u05e0\u05d9\u05e4\u05d5\u05d9"
+ '\r' + "FOLLOW MOUSE=\u05e2\u05e7\u05d5\u05d1 \u05d0\u05d7\u05e8 \u05d4\u05e2\u05db\u05d1\u05e8"
+ '\r' + "TRANSPARENT=\u05e9\u05e7\u05d5\u05e3"
+ '\r' + "ROUND FRAME=\u05de\u05e1\u05d2\u05e8\u05ea \u05e2\u05d2\u05d5\u05dc\u05d4"
+ '\r' + "FRAME=\u05de\u05e1\u05d2\u05e8\u05ea"
+ '\r' + "START=\u05d4\u05ea\u05d7\u05dc\u05d4"
+ '\r' + "END=\u05e1\u05d5\u05e3"
+ '\r' + "MIDDLE=\u05d0\u05de\u05e6\u05e2"
+ '\r' + "NO MIDDLE=\u05dc\u05dc\u05d0 \u05d0\u05de\u05e6\u05e2"
+ '\r' + "DIRECTION=\u05db\u05d9\u05d5\u05d5\u05df"
+ '\r' + "DATASOURCE=\u05de\u05e7\u05d5\u05e8 \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "AVAILABLE=\u05d6\u05de\u05d9\u05df"
+ '\r' + "SELECTED=\u05e0\u05d1\u05d7\u05e8"
+ '\r' + "CALC=\u05d7\u05e9\u05d5\u05d1"
+ '\r' + "GROUP BY=\u05d4\u05e7\u05d3\u05da \u05d1"
+ '\r' + "OF=\u05e9\u05dc"
+ '\r' + "HOLE %=% \u05d7\u05d5\u05e8"
+ '\r' + "RESET POSITIONS=\u05de\u05d9\u05e7\u05d5\u05de\u05d9\u05dd \u05de\u05d7\u05d3\u05e9"
+ '\r' + "MOUSE BUTTON=\u05db\u05e4\u05ea\u05d5\u05e8 \u05d4\u05e2\u05db\u05d1\u05e8"
+ '\r' + "ENABLE DRAWING=\u05d0\u05e4\u05e9\u05e8 \u05d6\u05d9\u05d5\u05e8"
+ '\r' + "ENABLE SELECT=\u05d0\u05e4\u05e9\u05e8 \u05d1\u05d7\u05d9\u05e8\u05d4"
+ '\r' + "ORTHOGONAL=\u05d0\u05d5\u05e8\u05d8\u05d5\u05d2\u05d5\u05e0\u05d0\u05dc\u05d9"
+ '\r' + "ANGLE=\u05d6\u05d5\u05d5\u05d9\u05ea"
+ '\r' + "ZOOM TEXT=\u05d4\u05d2\u05d3\u05dc\u05d4/\u05d4\u05e7\u05d8\u05e0\u05d4 \u05e7\u05d5\u05d3"
+ '\r' + "PERSPECTIVE=\u05e4\u05e8\u05e1\u05e4\u05e7\u05d8\u05d9\u05d1\u05d4"
+ '\r' + "ZOOM=\u05d4\u05d2\u05d3\u05dc\u05d4/\u05d4\u05e7\u05d8\u05e0\u05d4"
+ '\r' + "ELEVATION=\u05d4\u05e8\u05de\u05d4"
+ '\r' + "BEHIND=\u05de\u05d0\u05d7\u05d5\u05e8"
+ '\r' + "AXES=\u05e6\u05d9\u05e8\u05d9\u05dd"
+ '\r' + "SCALES=\u05e7\u05dc\u05d0\u05d5\u05ea"
+ '\r' + "TITLE=\u05db\u05d5\u05ea\u05e8\u05ea"
+ '\r' + "TICKS=\u05e1\u05d9\u05de\u05e0\u05d9\u05dd"
+ '\r' + "MINOR=\u05de\u05e9\u05e0\u05d9"
+ '\r' + "CENTERED=\u05de\u05de\u05d5\u05e8\u05db\u05d6"
+ '\r' + "CENTER=\u05de\u05e8\u05db\u05d6"
+ '\r' + "PATTERN COLOR EDITOR=\u05e2\u05d5\u05e8\u05da \u05ea\u05d1\u05e0\u05ea \u05e6\u05d1\u05e2"
+ '\r' + "START VALUE=\u05e2\u05e8\u05da \u05d4\u05ea\u05d7\u05dc\u05ea\u05d9"
+ '\r' + "END VALUE=\u05e2\u05e8\u05da \u05e1\u05d5\u05e4\u05d9"
+ '\r' + "COLOR MODE=\u05de\u05e6\u05d1 \u05e6\u05d1\u05e2"
+ '\r' + "LINE MODE=\u05de\u05e6\u05d1 \u05e7\u05d5"
+ '\r' + "HEIGHT 3D=3\u05e7 \u05d2\u05d5\u05d1\u05d4"
+ '\r' + "OUTLINE=\u05de\u05d9\u05ea\u05d5\u05d0\u05e8"
+ '\r' + "PRINT PREVIEW=\u05d4\u05e6\u05d2 \u05dc\u05e4\u05e0\u05d9 \u05d4\u05d3\u05e4\u05e1\u05d4"
+ '\r' + "ANIMATED=\u05d0\u05e0\u05d9\u05de\u05e6\u05d9\u05d4"
+ '\r' + "ALLOW=\u05d0\u05e4\u05e9\u05e8"
+ '\r' + "DASH=\u05e7\u05d5 \u05d3\u05e7"
+ '\r' + "DOT=\u05e0\u05e7\u05d5\u05d3\u05d4"
+ '\r' + "DASH DOT DOT=\u05e7\u05d5 \u05de\u05e7\u05d5\u05d5\u05e7\u05d5"
+ '\r' + "PALE=\u05d7\u05d9\u05d5\u05d5\u05e8"
+ '\r' + "STRONG=\u05d7\u05d6\u05e7"
+ '\r' + "WIDTH UNITS=\u05d9\u05d7\u05d9\u05d3\u05d5\u05ea \u05e8\u05d5\u05d7\u05d1"
+ '\r' + "FOOT=\u05e8\u05d2\u05dc"
+ '\r' + "SUBFOOT=\u05ea\u05ea-\u05e8\u05d2\u05dc"
+ '\r' + "SUBTITLE=\u05db\u05d5\u05ea\u05e8\u05ea \u05de\u05e9\u05e0\u05d9"
+ '\r' + "LEGEND=\u05de\u05e7\u05e8\u05d0"
+ '\r' + "COLON=\u05e0\u05e7\u05d5\u05d3\u05d5\u05ea\u05d9\u05d9\u05dd"
+ '\r' + "AXIS ORIGIN=\u05de\u05d5\u05e6\u05d0 \u05e6\u05d9\u05e8"
+ '\r' + "UNITS=\u05d9\u05d7\u05d9\u05d3\u05d5\u05ea"
+ '\r' + "PYRAMID=\u05e4\u05d9\u05e8\u05de\u05d9\u05d3\u05d4"
+ '\r' + "DIAMOND=\u05d9\u05d4\u05dc\u05d5\u05dd"
+ '\r' + "CUBE=\u05e7\u05d5\u05d1\u05d9\u05d9\u05d4"
+ '\r' + "TRIANGLE=\u05de\u05e9\u05d5\u05dc\u05e9"
+ '\r' + "STAR=\u05db\u05d5\u05db\u05d1"
+ '\r' + "SQUARE=\u05e8\u05d9\u05d1\u05d5\u05e2"
+ '\r' + "DOWN TRIANGLE=\u05de\u05e9\u05d5\u05dc\u05e9 \u05d4\u05e4\u05d5\u05da"
+ '\r' + "SMALL DOT=\u05e0\u05e7\u05d5\u05d3\u05d4 \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "LOAD=\u05d8\u05e2\u05d9\u05e0\u05d4"
+ '\r' + "FILE=\u05e7\u05d5\u05d1\u05e5"
+ '\r' + "RECTANGLE=\u05de\u05dc\u05d1\u05df"
+ '\r' + "HEADER=\u05db\u05d5\u05ea\u05e8\u05ea \u05e2\u05dc\u05d9\u05d5\u05e0\u05d4"
+ '\r' + "CLEAR=\u05e0\u05e7\u05d5\u05d9"
+ '\r' + "ONE HOUR=\u05e9\u05e2\u05d4 \u05d0\u05d7\u05ea"
+ '\r' + "ONE YEAR=\u05e9\u05e0\u05d4 \u05d0\u05d7\u05ea"
+ '\r' + "ELLIPSE=\u05d0\u05dc\u05d9\u05e4\u05e1\u05d4"
+ '\r' + "CONE=\u05d7\u05e8\u05d5\u05d8"
+ '\r' + "ARROW=\u05d7\u05e5"
+ '\r' + "CYLLINDER=\u05d2\u05dc\u05d9\u05dc"
+ '\r' + "TIME=\u05d6\u05de\u05df"
+ '\r' + "BRUSH=\u05de\u05d1\u05e8\u05e9\u05ea"
+ '\r' + "LINE=\u05e7\u05d5"
+ '\r' + "VERTICAL LINE=\u05e7\u05d5 \u05d0\u05e0\u05db\u05d9"
+ '\r' + "AXIS ARROWS=\u05d7\u05e6\u05d9 \u05e6\u05d9\u05e8"
+ '\r' + "MARK TIPS=\u05ea\u05d5\u05d5\u05d9\u05d5\u05ea \u05de\u05db\u05d5\u05e0\u05d5\u05ea"
+ '\r' + "DASH DOT=\u05e7\u05d5 \u05de\u05e7\u05d5\u05d5\u05e7\u05d5"
+ '\r' + "COLOR BAND=\u05e8\u05e6\u05d5\u05e2\u05ea \u05e6\u05d1\u05e2"
+ '\r' + "COLOR LINE=\u05e7\u05d5 \u05e6\u05d1\u05e2"
+ '\r' + "INVERT. TRIANGLE=\u05de\u05e9\u05d5\u05dc\u05e9 \u05d4\u05e4\u05d5\u05da"
+ '\r' + "INVERT. PYRAMID=\u05e4\u05d9\u05e8\u05de\u05d9\u05d3\u05d4 \u05d4\u05e4\u05d5\u05db\u05d4"
+ '\r' + "INVERTED PYRAMID=\u05e4\u05d9\u05e8\u05de\u05d9\u05d3\u05d4 \u05d4\u05e4\u05d5\u05db\u05d4"
+ '\r' + "SERIES DATASOURCE TEXT EDITOR=\u05e2\u05d5\u05e8\u05da \u05e7\u05d5\u05d3 \u05e9\u05dc\u05de\u05e7\u05d5\u05e8 \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd \u05e1\u05d3\u05e8\u05de\u05d5\u05ea"
+ '\r' + "SOLID=\u05de\u05d5\u05e6\u05e7"
+ '\r' + "WIREFRAME=\u05de\u05e1\u05d2\u05e8\u05ea \u05d7\u05d5\u05d8"
+ '\r' + "DOTFRAME=\u05de\u05e1\u05d2\u05e8\u05ea \u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "SIDE BRUSH=\u05de\u05d1\u05e8\u05e9\u05ea \u05de\u05e6\u05d3\u05d9"
+ '\r' + "SIDE=\u05e6\u05d3"
+ '\r' + "SIDE ALL=\u05db\u05dc \u05e2\u05e8\u05db\u05d5\u05ea"
+ '\r' + "ANNOTATION=\u05e4\u05d9\u05e8\u05d5\u05e9"
+ '\r' + "ROTATE=\u05dc\u05d4\u05d8\u05d5\u05ea"
+ '\r' + "SMOOTH PALETTE=\u05dc\u05d5\u05d7 \u05e6\u05d1\u05e2\u05d9\u05dd \u05d7\u05dc\u05e7\u05d4"
+ '\r' + "CHART TOOLS GALLERY=\u05d0\u05d5\u05e1\u05e3 \u05e9\u05dc \u05d4\u05db\u05dc\u05d9\u05dd"
+ '\r' + "ADD=\u05d4\u05d5\u05e1\u05e3"
+ '\r' + "BORDER EDITOR=\u05e2\u05d5\u05e8\u05da \u05d2\u05d1\u05d5\u05dc"
+ '\r' + "DRAWING MODE=\u05de\u05e6\u05d1 \u05e6\u05d9\u05d5\u05e8"
+ '\r' + "CLOSE CIRCLE=\u05e2\u05d9\u05d2\u05d5\u05dc \u05e1\u05d2\u05d9\u05e8\u05d4"
+ '\r' + "PICTURE=\u05ea\u05de\u05d5\u05e0\u05d4"
+ '\r' + "NATIVE=\u05de\u05e7\u05d5\u05de\u05d9"
+ '\r' + "DATA=\u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "KEEP ASPECT RATIO=\u05e9\u05de\u05d5\u05e8 \u05e4\u05e8\u05d5\u05e4\u05d5\u05e8\u05e6\u05d9\u05d4"
+ '\r' + "COPY=\u05d4\u05e2\u05ea\u05e7"
+ '\r' + "SAVE=\u05e9\u05de\u05d5\u05e8"
+ '\r' + "SEND=\u05e9\u05dc\u05d7"
+ '\r' + "INCLUDE SERIES DATA=\u05db\u05dc\u05d5\u05dc \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd \u05e1\u05d3\u05e8\u05d5\u05ea"
+ '\r' + "FILE SIZE=\u05d2\u05d5\u05d3\u05dc \u05e9\u05dc \u05e7\u05d5\u05d1\u05e5"
+ '\r' + "INCLUDE=\u05db\u05dc\u05d5\u05dc"
+ '\r' + "POINT INDEX=\u05de\u05d3\u05d3 \u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "POINT LABELS=\u05ea\u05d5\u05d5\u05d9\u05d5\u05ea \u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "DELIMITER=\u05d8\u05d5\u05e7\u05df"
+ '\r' + "DEPTH=\u05e2\u05d5\u05de\u05e7"
+ '\r' + "COMPRESSION LEVEL=\u05e8\u05de\u05d4 \u05e9\u05dc \u05d3\u05d7\u05d9\u05e1\u05d4"
+ '\r' + "COMPRESSION=\u05d3\u05d7\u05d9\u05e1\u05d4"
+ '\r' + "PATTERNS=\u05ea\u05d1\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "LABEL=\u05ea\u05d5\u05d5\u05d9\u05ea"
+ '\r' + "GROUP SLICES=\u05e7\u05d1\u05e5 \u05de\u05e0\u05d5\u05ea"
+ '\r' + "EXPLODE BIGGEST=\u05dc\u05e0\u05e4\u05e5 \u05d4\u05de\u05e0\u05d4 \u05d4\u05d2\u05d3\u05d5\u05dc\u05d4"
+ '\r' + "TOTAL ANGLE=\u05d6\u05d5\u05d5\u05d9\u05ea \u05db\u05d5\u05dc\u05dc"
+ '\r' + "HORIZ. SIZE=\u05d2\u05d5\u05d3\u05dc \u05d0\u05d5\u05e4\u05ea\u05d9"
+ '\r' + "VERT. SIZE=\u05d2\u05d5\u05d3\u05dc \u05d0\u05e0\u05db\u05d9"
+ '\r' + "SHAPES=\u05e6\u05d5\u05e8\u05d5\u05ea"
+ '\r' + "INFLATE MARGINS=\u05e9\u05d5\u05dc\u05d9\u05d9\u05dd \u05de\u05e0\u05d5\u05e4\u05d7\u05d9\u05dd"
+ '\r' + "QUALITY=\u05d0\u05d9\u05db\u05d5\u05ea"
+ '\r' + "SPEED=\u05de\u05d4\u05d9\u05e8\u05d5\u05ea"
+ '\r' + "% QUALITY=% \u05d0\u05d9\u05db\u05d5\u05ea"
+ '\r' + "GRAY SCALE=\u05e1\u05d5\u05dc\u05dd \u05e9\u05d7\u05d5\u05e8-\u05dc\u05d1\u05df"
+ '\r' + "PERFORMANCE=\u05d1\u05d9\u05e6\u05d5\u05e2"
+ '\r' + "BROWSE=\u05e2\u05d9\u05d5\u05df"
+ '\r' + "TILED=\u05e4\u05e8\u05d5\u05e9"
+ '\r' + "HIGH=\u05d2\u05d1\u05d5\u05d4"
+ '\r' + "LOW=\u05e0\u05de\u05d5\u05da"
+ '\r' + "DATABASE CHART=\u05d2\u05e8\u05e4\u05d9\u05dd \u05de\u05d1\u05d5\u05e1\u05e1 \u05e2\u05dc \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "NON DATABASE CHART=\u05d2\u05e8\u05e4\u05d9\u05dd \u05e9\u05d0\u05d9\u05e0\u05dd \u05de\u05d1\u05d5\u05e1\u05e1\u05d9\u05dd \u05e2\u05dc \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "HELP=\u05e2\u05d6\u05e8\u05d4"
+ '\r' + "NEXT >=\u05d4\u05d1\u05d0>"
+ '\r' + "< BACK=< \u05d7\u05d6\u05e8\u05d4"
+ '\r' + "TEECHART WIZARD=\u05e9\u05d5\u05d7\u05e8 \u05d2\u05e8\u05e4\u05d9\u05dd"
+ '\r' + "PERCENT=\u05d0\u05d7\u05d5\u05d6"
+ '\r' + "PIXELS=\u05d1\u05d9\u05d9\u05d8\u05d0\u05e4"
+ '\r' + "ERROR WIDTH=\u05e8\u05d5\u05d7\u05d1 \u05e9\u05d2\u05d9\u05d0\u05d4"
+ '\r' + "ENHANCED=\u05de\u05d5\u05e8\u05d7\u05d1"
+ '\r' + "VISIBLE WALLS=\u05e7\u05d9\u05e8\u05d9\u05d5\u05ea \u05d2\u05dc\u05d5\u05d9\u05d9\u05dd"
+ '\r' + "ACTIVE=\u05e4\u05e2\u05d9\u05dc"
+ '\r' + "DELETE=\u05de\u05d7\u05e7"
+ '\r' + "ALIGNMENT=\u05d9\u05e9\u05d5\u05e8"
+ '\r' + "ADJUST FRAME=\u05d4\u05ea\u05d0\u05dd \u05d0\u05ea \u05de\u05e1\u05d2\u05e8\u05ea"
+ '\r' + "HORIZONTAL=אופקי"
+ '\r' + "VERTICAL=\u05d0\u05e0\u05db\u05d9"
+ '\r' + "VERTICAL POSITION=\u05de\u05d9\u05e7\u05d5\u05dd \u05d0\u05e0\u05db\u05d9"
+ '\r' + "NUMBER=\u05de\u05e1\u05e4\u05e8"
+ '\r' + "LEVELS=\u05e8\u05de\u05d5\u05ea"
+ '\r' + "OVERLAP=\u05d7\u05e4\u05d9\u05e4\u05d4"
+ '\r' + "STACK 100%=\u05d6\u05d5\u05e8 100%"
+ '\r' + "MOVE=\u05dc\u05d4\u05d6\u05d9\u05d6"
+ '\r' + "CLICK=\u05dc\u05d7\u05e5"
+ '\r' + "DELAY=\u05d4\u05d3\u05d7\u05d9\u05d4"
+ '\r' + "DRAW LINE=\u05e6\u05d9\u05d9\u05e8 \u05e7\u05d5"
+ '\r' + "FUNCTIONS=\u05e4\u05d5\u05e0\u05e7\u05e6\u05d9\u05d5\u05ea"
+ '\r' + "SOURCE SERIES=\u05e1\u05d3\u05e8\u05ea \u05de\u05e7\u05d5\u05e8"
+ '\r' + "ABOVE=\u05dc\u05de\u05e2\u05dc\u05d4"
+ '\r' + "BELOW=\u05de\u05ea\u05d7\u05ea \u05dc"
+ '\r' + "Dif. Limit=Dif. Limit"
+ '\r' + "WITHIN=\u05d1\u05e4\u05e0\u05d9\u05dd"
+ '\r' + "EXTENDED=\u05de\u05d5\u05e8\u05d7\u05d1"
+ '\r' + "STANDARD=\u05ea\u05e7\u05e0\u05d9"
+ '\r' + "STATS=\u05e1\u05d8\u05d8\u05d9\u05e1\u05d8\u05d9\u05e7\u05d4"
+ '\r' + "FINANCIAL=\u05e4\u05d9\u05e0\u05e0\u05e1\u05d9"
+ '\r' + "OTHER=\u05d0\u05d7\u05e8\u05d9\u05dd"
+ '\r' + "TEECHART GALLERY=\u05d2\u05e8\u05e4\u05d9\u05dd TeeChart \u05e9\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "CONNECTING LINES=\u05e7\u05d5\u05d5\u05d9\u05dd \u05de\u05d7\u05d5\u05d1\u05e8\u05d9\u05dd"
+ '\r' + "REDUCTION=\u05d4\u05e6\u05de\u05e6\u05d5\u05de\u05d9\u05df"
+ '\r' + "LIGHT=\u05d0\u05d5\u05e8"
+ '\r' + "INTENSITY=\u05e2\u05d5\u05e6\u05de\u05d4"
+ '\r' + "FONT OUTLINES=\u05d2\u05d5\u05e4\u05df \u05de\u05d9\u05ea\u05d5\u05d0\u05e8"
+ '\r' + "SMOOTH SHADING=\u05d4\u05e6\u05dc\u05dc\u05d4 \u05d7\u05dc\u05e7\u05d4"
+ '\r' + "AMBIENT LIGHT=\u05d0\u05d5\u05e8 \u05de\u05e1\u05d1\u05d9\u05d1"
+ '\r' + "MOUSE ACTION=\u05e4\u05e2\u05d5\u05dc\u05ea \u05db\u05e4\u05ea\u05d5\u05e8 \u05d4\u05e2\u05db\u05d1\u05e8"
+ '\r' + "CLOCKWISE=\u05db\u05d9\u05d5\u05d5\u05df \u05d4\u05e9\u05e2\u05d5\u05df"
+ '\r' + "ANGLE INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05de\u05d5\u05ea \u05d6\u05d5\u05d5\u05d9\u05ea"
+ '\r' + "RADIUS INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05de\u05d5\u05ea \u05e8\u05d3\u05d9\u05d5\u05e1"
+ '\r' + "PRINTER=\u05de\u05d3\u05e4\u05e1\u05ea"
+ '\r' + "SETUP=\u05d4\u05d2\u05d3\u05e8\u05d5\u05ea"
+ '\r' + "ORIENTATION=\u05d0\u05d5\u05e8\u05d9\u05d0\u05e0\u05d8\u05e6\u05d9\u05d4"
+ '\r' + "PORTRAIT=\u05dc\u05d0\u05d5\u05e8\u05da"
+ '\r' + "LANDSCAPE=\u05dc\u05e8\u05d5\u05d7\u05d1"
+ '\r' + "MARGINS (%)=\u05e9\u05d5\u05dc\u05d9\u05d9\u05dd (%)"
+ '\r' + "MARGINS=\u05e9\u05d5\u05dc\u05d9\u05d9\u05dd"
+ '\r' + "DETAIL=\u05e4\u05e8\u05d8"
+ '\r' + "MORE=\u05d9\u05d5\u05ea\u05e8"
+ '\r' + "PROPORTIONAL=\u05e4\u05e8\u05d5\u05e4\u05d5\u05e8\u05e6\u05d9\u05d5\u05e0\u05dc\u05d9"
+ '\r' + "VIEW MARGINS=\u05de\u05e8\u05d0\u05d4 \u05e9\u05d5\u05dc\u05d9\u05d9\u05dd"
+ '\r' + "RESET MARGINS=\u05dc\u05d0\u05e4\u05e1 \u05e9\u05d5\u05dc\u05d9\u05d9\u05dd"
+ '\r' + "PRINT=\u05d4\u05d3\u05e4\u05e1\u05d4"
+ '\r' + "TEEPREVIEW EDITOR=\u05e2\u05d5\u05e8\u05da \u05d4\u05e6\u05d2\u05d4 \u05de\u05e7\u05d3\u05d9\u05de\u05d4"
+ '\r' + "ALLOW MOVE=\u05d0\u05e4\u05e9\u05e8 \u05dc\u05d4\u05d6\u05d9\u05d6"
+ '\r' + "ALLOW RESIZE=\u05d0\u05e4\u05e9\u05e8 \u05e9\u05d9\u05e0\u05d5\u05d9 \u05d2\u05d5\u05d3\u05dc"
+ '\r' + "SHOW IMAGE=\u05d4\u05e6\u05d2 \u05ea\u05de\u05d5\u05e0\u05d4"
+ '\r' + "DRAG IMAGE=\u05d2\u05e8\u05d5\u05e8 \u05ea\u05de\u05d5\u05e0\u05d4"
+ '\r' + "AS BITMAP=\u05db\u05ea\u05de\u05d5\u05e0\u05d4 \u05de\u05e4\u05d5\u05ea\u05d7\u05ea"
+ '\r' + "SIZE %=% \u05d2\u05d5\u05d3\u05dc"
+ '\r' + "FIELDS=\u05e9\u05d3\u05d5\u05ea"
+ '\r' + "SOURCE=\u05de\u05e7\u05d5\u05e8"
+ '\r' + "SEPARATOR=\u05de\u05e4\u05e8\u05d9\u05d3"
+ '\r' + "NUMBER OF HEADER LINES=\u05e7\u05d5\u05d5\u05d9\u05dd \u05d1\u05db\u05d5\u05ea\u05e8\u05ea"
+ '\r' + "COMMA=\u05e4\u05e1\u05d9\u05e7"
+ '\r' + "EDITING=\u05e2\u05d5\u05e8\u05da"
+ '\r' + "TAB=\u05d8\u05d0\u05d1\u05e2"
+ '\r' + "SPACE=\u05e8\u05d5\u05d5\u05d7"
+ '\r' + "ROUND RECTANGLE=\u05de\u05dc\u05d1\u05df \u05de\u05d5\u05e2\u05d2\u05dc"
+ '\r' + "BOTTOM=\u05ea\u05d7\u05ea\u05d9\u05ea"
+ '\r' + "RIGHT=\u05e9\u05de\u05d0\u05dc"
+ '\r' + "C PEN=עט C"
+ '\r' + "R PEN=עט R"
+ '\r' + "C LABELS=C \u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "R LABELS=R \u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "MULTIPLE BAR=\u05de\u05e2\u05e8\u05d3\u05d5\u05ea \u05e8\u05d1\u05d5\u05ea"
+ '\r' + "MULTIPLE AREAS=\u05e9\u05d8\u05d7\u05d9\u05dd \u05e8\u05d1\u05d9\u05dd"
+ '\r' + "STACK GROUP=\u05e7\u05d1\u05d5\u05e6\u05d4 \u05de\u05e6\u05d5\u05e8\u05e4\u05ea"
+ '\r' + "BOTH=\u05e9\u05e0\u05d9\u05d4\u05dd"
+ '\r' + "BACK DIAGONAL=\u05d0\u05dc\u05db\u05e1\u05d5\u05df \u05d0\u05d7\u05e8"
+ '\r' + "B.DIAGONAL=\u05d0\u05dc\u05db\u05e1\u05d5\u05df \u05d0\u05d7\u05d5\u05e8\u05d9"
+ '\r' + "DIAG.CROSS=\u05e6\u05dc\u05d1 \u05d0\u05dc\u05db\u05e1\u05d5\u05e0\u05d9"
+ '\r' + "WHISKER=\u05d5\u05d5\u05e1\u05e7\u05d0"
+ '\r' + "CROSS=\u05e6\u05dc\u05d1"
+ '\r' + "DIAGONAL CROSS=\u05e6\u05dc\u05d1 \u05d0\u05dc\u05db\u05e1\u05d5\u05e0\u05d9"
+ '\r' + "LEFT RIGHT=\u05de\u05e9\u05de\u05d0\u05dc \u05dc\u05d9\u05de\u05d9\u05df"
+ '\r' + "RIGHT LEFT=\u05de\u05d9\u05de\u05d9\u05df \u05dc\u05e9\u05de\u05d0\u05dc"
+ '\r' + "FROM CENTER=\u05de\u05de\u05e8\u05db\u05d6"
+ '\r' + "FROM TOP LEFT=\u05de\u05dc\u05de\u05e2\u05dc\u05d4 \u05e9\u05de\u05d0\u05dc\u05d4"
+ '\r' + "FROM BOTTOM LEFT=\u05de\u05dc\u05de\u05d8\u05d4 \u05e9\u05de\u05d0\u05dc\u05d4"
+ '\r' + "SHOW WEEKDAYS=\u05d4\u05e6\u05d2 \u05d9\u05de\u05d9 \u05d7\u05d5\u05dc"
+ '\r' + "SHOW MONTHS=\u05d4\u05e6\u05d2 \u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "TRAILING DAYS=\u05d4\u05e6\u05d2 \u05e9\u05e2\u05e8\u05d9\u05ea \u05d9\u05de\u05d9\u05dd"
+ '\r' + "SHOW TODAY=\u05d4\u05e6\u05d2 \u05d4\u05d9\u05d5\u05dd"
+ '\r' + "TRAILING=\u05e9\u05e2\u05e8\u05d9\u05ea"
+ '\r' + "LOWERED=\u05de\u05d5\u05e4\u05d7\u05ea"
+ '\r' + "RAISED=\u05d1\u05d5\u05dc\u05d8"
+ '\r' + "HORIZ. OFFSET=\u05e7\u05d6\u05d6 \u05d0\u05d5\u05e4\u05ea\u05d9"
+ '\r' + "VERT. OFFSET=\u05e7\u05d6\u05d6 \u05d0\u05e0\u05db\u05d9"
+ '\r' + "INNER=\u05e4\u05e0\u05d9\u05de\u05d9"
+ '\r' + "LEN=\u05d0\u05d5\u05e8\u05da"
+ '\r' + "AT LABELS ONLY=\u05e8\u05e7 \u05d1\u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "MAXIMUM=\u05de\u05e7\u05e1\u05d9\u05de\u05d5\u05dd"
+ '\r' + "MINIMUM=\u05de\u05d9\u05e0\u05d9\u05de\u05d5\u05dd"
+ '\r' + "CHANGE=\u05e9\u05d9\u05e0\u05d5\u05d9"
+ '\r' + "LOGARITHMIC=\u05dc\u05d5\u05d2\u05e8\u05d9\u05ea\u05de\u05d9"
+ '\r' + "LOG BASE=\u05d1\u05e1\u05d9\u05e1 \u05dc\u05d5\u05d2\u05e8\u05d9\u05ea\u05de\u05d9"
+ '\r' + "DESIRED INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05de\u05d4 \u05e8\u05e6\u05d5\u05d9\u05d4"
+ '\r' + "(INCREMENT)=(\u05d4\u05ea\u05e7\u05d3\u05de\u05d4)"
+ '\r' + "MULTI-LINE=\u05e8\u05d1 \u05e9\u05d5\u05e8\u05d5\u05ea"
+ '\r' + "MULTI LINE=\u05e8\u05d1 \u05e9\u05d5\u05e8\u05d5\u05ea"
+ '\r' + "RESIZE CHART=\u05e9\u05e0\u05d5\u05d9 \u05d2\u05d5\u05d3\u05dc \u05d2\u05e8\u05e3"
+ '\r' + "X AND PERCENT=X \u05d5\u05d0\u05d7\u05d5\u05d6"
+ '\r' + "X AND VALUE=X \u05d5\u05e2\u05e8\u05da"
+ '\r' + "RIGHT PERCENT=\u05d0\u05d7\u05d5\u05d6 \u05e9\u05de\u05d0\u05dc"
+ '\r' + "LEFT PERCENT=\u05d0\u05d7\u05d5\u05d6 \u05d9\u05de\u05d9\u05df"
+ '\r' + "LEFT VALUE=\u05e2\u05e8\u05da \u05e9\u05de\u05d0\u05dc"
+ '\r' + "RIGHT VALUE=\u05e2\u05e8\u05da \u05d9\u05de\u05d9\u05df"
+ '\r' + "PLAIN=\u05e7\u05d5\u05d3"
+ '\r' + "LAST VALUES=\u05e2\u05e8\u05db\u05d9\u05dd \u05d0\u05d7\u05e8\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "SERIES VALUES=\u05e2\u05e8\u05db\u05d9 \u05e1\u05d9\u05d3\u05e8\u05d4"
+ '\r' + "SERIES NAMES=\u05e9\u05de\u05d5\u05ea \u05e1\u05d3\u05e8\u05d4"
+ '\r' + "NEW=\u05d7\u05d3\u05e9"
+ '\r' + "EDIT=\u05e2\u05d5\u05e8\u05da"
+ '\r' + "PANEL COLOR=\u05e6\u05d1\u05e2 \u05dc\u05d5\u05d7"
+ '\r' + "TOP BOTTOM=\u05de\u05dc\u05de\u05e2\u05dc\u05d4 \u05dc\u05de\u05d8\u05d4"
+ '\r' + "BOTTOM TOP=\u05de\u05dc\u05de\u05d8\u05d4 \u05dc\u05de\u05e2\u05dc\u05d4"
+ '\r' + "DEFAULT ALIGNMENT=\u05d1\u05e8\u05d9\u05e8\u05ea \u05de\u05d7\u05d3\u05dc \u05e9\u05dc \u05d9\u05e9\u05d5\u05e8"
+ '\r' + "EXPONENTIAL=\u05de\u05e2\u05e8\u05d9\u05db\u05d9"
+ '\r' + "LABELS FORMAT=\u05e2\u05d9\u05e6\u05d5\u05d1 \u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "MIN. SEPARATION %=הפרדה מינימלית %"
+ '\r' + "YEAR=\u05e9\u05e0\u05d4"
+ '\r' + "MONTH=\u05d7\u05d5\u05d3\u05e9"
+ '\r' + "WEEK=\u05e9\u05d1\u05d5\u05e2"
+ '\r' + "WEEKDAY=\u05d9\u05d5\u05dd \u05d7\u05d5\u05dc"
+ '\r' + "MARK=\u05e1\u05d9\u05de\u05df"
+ '\r' + "ROUND FIRST=\u05e2\u05d9\u05d2\u05d5\u05dc \u05e8\u05d0\u05e9\u05d5\u05df"
+ '\r' + "LABEL ON AXIS=\u05ea\u05d5\u05d5\u05d9\u05ea \u05e2\u05dc \u05d4\u05e6\u05d9\u05e8"
+ '\r' + "COUNT=\u05e1\u05e4\u05d9\u05e8\u05d4"
+ '\r' + "POSITION %=% \u05de\u05d9\u05e7\u05d5\u05dd"
+ '\r' + "START %=% \u05d4\u05ea\u05d7\u05dc\u05d4"
+ '\r' + "END %=% \u05e1\u05d5\u05e3"
+ '\r' + "OTHER SIDE=\u05e6\u05d3 \u05e9\u05e0\u05d9"
+ '\r' + "INTER-CHAR SPACING=\u05e8\u05d5\u05d5\u05d7 \u05d1\u05d9\u05df \u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "VERT. SPACING=\u05e8\u05d5\u05d5\u05d7 \u05d0\u05e0\u05db\u05d9"
+ '\r' + "POSITION OFFSET %=% \u05de\u05d9\u05e7\u05d5\u05dd \u05d4\u05e7\u05d9\u05d6\u05d5\u05d6"
+ '\r' + "GENERAL=\u05db\u05dc\u05dc\u05d9"
+ '\r' + "MANUAL=\u05d9\u05d3\u05e0\u05d9"
+ '\r' + "PERSISTENT=\u05de\u05ea\u05de\u05d9\u05d3"
+ '\r' + "PANEL=\u05dc\u05d5\u05d7"
+ '\r' + "ALIAS=\u05db\u05d9\u05e0\u05d5\u05d9"
+ '\r' + "2D=2\u05d3"
+ '\r' + "ADX=ADX"
+ '\r' + "BOLLINGER=Bollinger"
+ '\r' + "TEEOPENGL EDITOR=עורך OpenGL"
+ '\r' + "FONT 3D DEPTH=3D &\u05e2\u05d5\u05de\u05e7 \u05e9\u05dc \u05d2\u05d5\u05e4\u05df"
+ '\r' + "NORMAL=\u05e0\u05d5\u05e8\u05de\u05dc"
+ '\r' + "TEEFONT EDITOR=\u05e2\u05d5\u05e8\u05da \u05d2\u05d5\u05e4\u05e0\u05d9\u05dd"
+ '\r' + "CLIP POINTS=\u05e0\u05e7\u05d5\u05d3\u05d5\u05ea \u05d4\u05d3\u05e7"
+ '\r' + "CLIPPED=\u05d7\u05d5\u05ea\u05da"
+ '\r' + "3D %=% 3D"
+ '\r' + "QUANTIZE=\u05dc\u05de\u05e1\u05e4\u05e8 \u05dc\u05db\u05de\u05d5\u05ea \u05e6\u05d1\u05d9\u05e2\u05d4"
+ '\r' + "QUANTIZE 256=256 \u05dc\u05de\u05e1\u05e4\u05e8 \u05dc\u05db\u05de\u05d5\u05ea \u05e6\u05d1\u05d9\u05e2\u05d4"
+ '\r' + "DITHER=\u05d3\u05d9\u05ea\u05e8"
+ '\r' + "VERTICAL SMALL=\u05d0\u05e0\u05db\u05d9\u05ea \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "HORIZ. SMALL=\u05d0\u05d5\u05e4\u05e7\u05d9 \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "DIAG. SMALL=\u05d0\u05dc\u05db\u05e1\u05d5\u05e0\u05d9 \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "BACK DIAG. SMALL=\u05d0\u05dc\u05db\u05e1\u05d5\u05e0\u05d9 \u05d0\u05d7\u05d5\u05e8\u05d9 \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "DIAG. CROSS SMALL=\u05e6\u05dc\u05d1 \u05d0\u05dc\u05db\u05e1\u05d5\u05e0\u05d9 \u05e7\u05d8\u05e0\u05d4"
+ '\r' + "MINIMUM PIXELS=\u05de\u05d9\u05e0\u05d9\u05de\u05d5\u05dd \u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "ALLOW SCROLL=\u05d0\u05e4\u05e9\u05e8 \u05e1\u05e8\u05d9\u05e7\u05d4"
+ '\r' + "SWAP=\u05d4\u05d7\u05dc\u05e3"
+ '\r' + "GRADIENT EDITOR=\u05e2\u05d5\u05e8\u05da \u05d4\u05d9\u05d9\u05e9\u05e8"
+ '\r' + "TEXT STYLE=\u05e1\u05d2\u05e0\u05d5\u05df \u05d8\u05e7\u05e1\u05d8"
+ '\r' + "DIVIDING LINES=\u05d7\u05e6\u05d9 \u05d4\u05e4\u05e8\u05d3\u05d4"
+ '\r' + "SYMBOLS=\u05e1\u05de\u05dc\u05d9\u05dd"
+ '\r' + "CHECK BOXES=\u05e8\u05d9\u05d1\u05d5\u05d9\u05d9 \u05ea\u05d6\u05db\u05d5\u05e8\u05ea"
+ '\r' + "FONT SERIES COLOR=\u05e6\u05d1\u05e2 \u05e1\u05d3\u05e8\u05d4"
+ '\r' + "LEGEND STYLE=\u05e1\u05d2\u05e0\u05d5\u05df \u05de\u05e7\u05e8\u05d0"
+ '\r' + "POINTS PER PAGE=\u05e0\u05e7\u05d5\u05d3\u05d5\u05ea \u05dc\u05d3\u05e3"
+ '\r' + "SCALE LAST PAGE=\u05d4\u05ea\u05d0\u05dd \u05d3\u05e3 \u05d0\u05d7\u05e8\u05d5\u05df"
+ '\r' + "CURRENT PAGE LEGEND=\u05de\u05e7\u05e8\u05d0 \u05d4\u05d3\u05e3 \u05d4\u05e0\u05d5\u05db\u05d7\u05d9"
+ '\r' + "BACKGROUND=\u05e8\u05e7\u05e2"
+ '\r' + "BACK IMAGE=\u05ea\u05de\u05d5\u05e0\u05d4 \u05e8\u05e7\u05e2"
+ '\r' + "STRETCH=\u05de\u05ea\u05d7"
+ '\r' + "TILE=\u05e4\u05e8\u05d5\u05e9"
+ '\r' + "BORDERS=\u05d2\u05d1\u05d5\u05dc\u05d5\u05ea"
+ '\r' + "CALCULATE EVERY=\u05dc\u05d7\u05e9\u05d5\u05d1 \u05d4\u05db\u05dc"
+ '\r' + "NUMBER OF POINTS=\u05de\u05e1\u05e4\u05e8 \u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "RANGE OF VALUES=\u05d8\u05d5\u05d5\u05d7 \u05e2\u05e8\u05db\u05d9\u05dd"
+ '\r' + "FIRST=\u05e8\u05d0\u05e9\u05d5\u05df"
+ '\r' + "LAST=\u05d0\u05d7\u05e8\u05d5\u05df"
+ '\r' + "ALL POINTS=\u05db\u05dc \u05d4\u05e0\u05e7\u05d5\u05d3\u05d5\u05ea"
+ '\r' + "DATA SOURCE=\u05de\u05e7\u05d5\u05e8 \u05e0\u05ea\u05d5\u05e0\u05d9\u05dd"
+ '\r' + "WALLS=\u05e7\u05d9\u05e8\u05d5\u05ea"
+ '\r' + "PAGING=\u05d4\u05d3\u05d9\u05d3\u05d5\u05d3"
+ '\r' + "CLONE=\u05d4\u05e2\u05ea\u05e7"
+ '\r' + "TITLES=\u05db\u05d5\u05ea\u05e8\u05d5\u05ea"
+ '\r' + "TOOLS=\u05db\u05dc\u05d9\u05dd"
+ '\r' + "EXPORT=\u05d9\u05d9\u05e6\u05d5\u05d0"
+ '\r' + "CHART=\u05d2\u05e8\u05e3"
+ '\r' + "BACK=\u05e8\u05e7\u05e2"
+ '\r' + "LEFT AND RIGHT=\u05e9\u05de\u05d0\u05dc \u05d5\u05d9\u05de\u05d9\u05df"
+ '\r' + "SELECT A CHART STYLE=\u05d1\u05d7\u05e8 \u05e1\u05d2\u05e0\u05d5\u05df \u05e9\u05dc \u05d2\u05e8\u05e3"
+ '\r' + "SELECT A DATABASE TABLE=\u05d1\u05d7\u05e8 \u05d8\u05d1\u05dc\u05d4 \u05d1\u05de\u05d0\u05d2\u05e8 \u05de\u05d9\u05d3\u05e2"
+ '\r' + "TABLE=טבלה"
+ '\r' + "SELECT THE DESIRED FIELDS TO CHART=\u05d1\u05d7\u05e8 \u05e9\u05d3\u05d5\u05ea \u05dc\u05d2\u05e8\u05e3"
+ '\r' + "SELECT A TEXT LABELS FIELD=\u05d1\u05d7\u05e8 \u05e9\u05d3\u05d5\u05ea \u05ea\u05d5\u05d5\u05d9\u05d5\u05ea"
+ '\r' + "CHOOSE THE DESIRED CHART TYPE=\u05d1\u05d7\u05e8 \u05e1\u05d5\u05d2 \u05e9\u05dc \u05d2\u05e8\u05e3"
+ '\r' + "CHART PREVIEW=\u05d4\u05e6\u05d2 \u05d2\u05e8\u05e3 \u05dc\u05e4\u05e0\u05d9 \u05d4\u05d3\u05e4\u05e1\u05d4"
+ '\r' + "SHOW LEGEND=\u05d4\u05e6\u05d2 \u05de\u05e7\u05e8\u05d0"
+ '\r' + "SHOW MARKS=\u05d4\u05e6\u05d2 \u05e1\u05d9\u05de\u05e0\u05d9\u05dd"
+ '\r' + "FINISH=\u05e1\u05d9\u05d9\u05dd"
+ '\r' + "RANDOM=\u05d0\u05e7\u05e8\u05d0\u05d9"
+ '\r' + "DRAW EVERY=\u05e6\u05d9\u05d9\u05e8 \u05db\u05dc"
+ '\r' + "ARROWS=\u05d7\u05e6\u05d9\u05dd"
+ '\r' + "ASCENDING=\u05e1\u05d3\u05e8 \u05e2\u05d5\u05dc\u05d4"
+ '\r' + "DESCENDING=\u05e1\u05d3\u05e8 \u05d9\u05d5\u05e8\u05d3"
+ '\r' + "VERTICAL AXIS=\u05e6\u05d9\u05e8 \u05d0\u05e0\u05db\u05d9"
+ '\r' + "DATETIME=\u05ea\u05d0\u05e8\u05d9\u05da/\u05d6\u05de\u05df"
+ '\r' + "TOP AND BOTTOM=\u05e2\u05dc\u05d9\u05d5\u05df \u05d5\u05ea\u05d7\u05ea\u05d5\u05df"
+ '\r' + "HORIZONTAL AXIS=\u05e6\u05d9\u05e8 \u05d0\u05d5\u05e4\u05e7\u05d9"
+ '\r' + "PERCENTS=\u05d0\u05d7\u05d5\u05d6\u05d9\u05dd"
+ '\r' + "VALUES=\u05e2\u05e8\u05db\u05d9\u05dd"
+ '\r' + "FORMATS=\u05e4\u05d5\u05e8\u05de\u05d8\u05d9\u05dd"
+ '\r' + "SHOW IN LEGEND=\u05d4\u05e6\u05d2 \u05d1\u05de\u05e7\u05e8\u05d0"
+ '\r' + "SORT=\u05de\u05d9\u05d5\u05df"
+ '\r' + "MARKS=\u05e1\u05d9\u05de\u05e0\u05d9\u05dd"
+ '\r' + "BEVEL INNER=\u05e9\u05d5\u05df \u05e4\u05e0\u05d9\u05de\u05d9"
+ '\r' + "BEVEL OUTER=\u05e9\u05d5\u05df \u05d7\u05d9\u05e6\u05d5\u05e0\u05d9"
+ '\r' + "PANEL EDITOR=\u05e2\u05d5\u05e8\u05da \u05dc\u05d5\u05d7\u05d5\u05ea"
+ '\r' + "CONTINUOUS=\u05e8\u05e6\u05d5\u05e3"
+ '\r' + "HORIZ. ALIGNMENT=\u05d9\u05e9\u05d5\u05e8 \u05d0\u05d5\u05e4\u05e7\u05d9"
+ '\r' + "EXPORT CHART=\u05d9\u05d9\u05e6\u05d5\u05d0 \u05d2\u05e8\u05e3"
+ '\r' + "BELOW %=% \u05de\u05ea\u05d7\u05ea \u05dc"
+ '\r' + "BELOW VALUE=\u05de\u05ea\u05d7\u05ea \u05dc\u05e2\u05e8\u05da"
+ '\r' + "NEAREST POINT=\u05d4\u05e0\u05e7\u05d5\u05d3\u05d4 \u05d4\u05e7\u05e8\u05d5\u05d1\u05d4"
+ '\r' + "DRAG MARKS=\u05d2\u05e8\u05d5\u05e8 \u05e1\u05d9\u05de\u05e0\u05d9\u05dd"
+ '\r' + "TEECHART PRINT PREVIEW=\u05d4\u05e6\u05d2 \u05dc\u05e4\u05e0\u05d9 \u05d4\u05d3\u05e4\u05e1\u05d4"
+ '\r' + "X VALUE=\u05e2\u05e8\u05da X"
+ '\r' + "X AND Y VALUES=\u05e2\u05e8\u05db\u05d9 X \u05d5Y"
+ '\r' + "SHININESS=\u05d1\u05e8\u05e7"
+ '\r' + "ALL SERIES VISIBLE=\u05db\u05dc הסדרות גלויות"
+ '\r' + "MARGIN=\u05e9\u05d5\u05dc\u05d9\u05d9\u05dd"
+ '\r' + "DIAGONAL=\u05d0\u05dc\u05db\u05e1\u05d5\u05df"
+ '\r' + "LEFT TOP=\u05e2\u05dc\u05d9\u05d5\u05df \u05e9\u05de\u05d0\u05dc\u05d9"
+ '\r' + "LEFT BOTTOM=\u05ea\u05d7\u05ea\u05d5\u05df \u05e9\u05de\u05d0\u05dc\u05d9"
+ '\r' + "RIGHT TOP=\u05e2\u05dc\u05d9\u05d5\u05df \u05d9\u05de\u05d9\u05df"
+ '\r' + "RIGHT BOTTOM=\u05ea\u05d7\u05ea\u05d5\u05df \u05d9\u05de\u05d9\u05df"
+ '\r' + "EXACT DATE TIME=\u05ea\u05d0\u05e8\u05d9\u05da/\u05d6\u05de\u05df \u05de\u05d3\u05d5\u05d9\u05e7"
+ '\r' + "RECT. GRADIENT=\u05e9\u05d9\u05e4\u05d5\u05e2 \u05de\u05e8\u05d5\u05d1\u05e2"
+ '\r' + "CROSS SMALL=\u05e6\u05dc\u05d1 \u05e7\u05d8\u05df"
+ '\r' + "AVG=\u05de\u05de\u05d5\u05e6\u05e2"
+ '\r' + "FUNCTION=\u05e4\u05d5\u05e0\u05e7\u05e6\u05d9\u05d4"
+ '\r' + "AUTO=\u05d0\u05d5\u05d8\u05d5\u05de\u05d8\u05d9"
+ '\r' + "ONE MILLISECOND=\u05de\u05d9\u05dc\u05d9\u05e9\u05e0\u05d9\u05d9\u05d4 \u05d0\u05d7\u05ea"
+ '\r' + "ONE SECOND=\u05e9\u05e0\u05d9\u05d9\u05d4 \u05d0\u05d7\u05ea"
+ '\r' + "FIVE SECONDS=\u05d7\u05de\u05e9 \u05e9\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "TEN SECONDS=\u05e2\u05e9\u05e8 \u05e9\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "FIFTEEN SECONDS=\u05d7\u05de\u05e9-\u05e2\u05e9\u05e8\u05d4 \u05e9\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "THIRTY SECONDS=\u05e9\u05dc\u05d5\u05e9\u05d9\u05dd \u05e9\u05e0\u05d9\u05d5\u05ea"
+ '\r' + "ONE MINUTE=\u05d3\u05e7\u05d4 \u05d0\u05d7\u05ea"
+ '\r' + "FIVE MINUTES=\u05d7\u05de\u05e9 \u05d3\u05e7\u05d5\u05ea"
+ '\r' + "TEN MINUTES=עשר דקות"
+ '\r' + "FIFTEEN MINUTES=\u05d7\u05de\u05e9-\u05e2\u05e9\u05e8\u05d4 \u05d3\u05e7\u05d5\u05ea"
+ '\r' + "THIRTY MINUTES=\u05e9\u05dc\u05d5\u05e9\u05d9\u05dd \u05d3\u05e7\u05d5\u05ea"
+ '\r' + "TWO HOURS=\u05e9\u05ea\u05d9\u05d9\u05dd \u05e9\u05e2\u05d5\u05ea"
+ '\r' + "TWO HOURS=\u05e9\u05ea\u05d9\u05d9\u05dd \u05e9\u05e2\u05d5\u05ea"
+ '\r' + "SIX HOURS=\u05e9\u05e9 \u05e9\u05e2\u05d5\u05ea"
+ '\r' + "TWELVE HOURS=\u05e9\u05ea\u05d9\u05d9\u05dd-\u05e2\u05e9\u05e8 \u05e9\u05e2\u05d5\u05ea"
+ '\r' + "ONE DAY=\u05d9\u05d5\u05dd \u05d0\u05d7\u05d3"
+ '\r' + "TWO DAYS=\u05e9\u05e0\u05d9 \u05d9\u05de\u05d9\u05dd"
+ '\r' + "THREE DAYS=\u05e9\u05dc\u05d5\u05e9\u05d4 \u05d9\u05de\u05d9\u05dd"
+ '\r' + "ONE WEEK=\u05e9\u05d1\u05d5\u05e2 \u05d0\u05d7\u05d3"
+ '\r' + "HALF MONTH=\u05d7\u05e6\u05d9-\u05d7\u05d5\u05d3\u05e9"
+ '\r' + "ONE MONTH=\u05d7\u05d5\u05d3\u05e9 \u05d0\u05d7\u05d3"
+ '\r' + "TWO MONTHS=\u05e9\u05e0\u05d9 \u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "THREE MONTHS=\u05e9\u05dc\u05d5\u05e9\u05d4 \u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "FOUR MONTHS=\u05d0\u05e8\u05d1\u05e2\u05d4 \u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "SIX MONTHS=\u05e9\u05e9\u05d4 \u05d7\u05d5\u05d3\u05e9\u05d9\u05dd"
+ '\r' + "IRREGULAR=\u05d7\u05d5\u05e8\u05d9\u05d2"
+ '\r' + "CLICKABLE=\u05e7\u05dc\u05d9\u05e7 \u05d0\u05e4\u05e9\u05e8\u05d9"
+ '\r' + "ROUND=\u05e2\u05d2\u05d5\u05dc"
+ '\r' + "FLAT=\u05e9\u05d8\u05d5\u05d7"
+ '\r' + "PIE=\u05e2\u05d5\u05d2\u05d4"
+ '\r' + "HORIZ. BAR=\u05de\u05e2\u05e8\u05d3\u05d4 \u05d0\u05d5\u05e4\u05e7\u05d9\u05ea"
+ '\r' + "BUBBLE=\u05d1\u05d5\u05e2\u05d4"
+ '\r' + "SHAPE=\u05e6\u05d5\u05e8\u05d4"
+ '\r' + "POINT=\u05e0\u05e7\u05d5\u05d3\u05d4"
+ '\r' + "FAST LINE=\u05e7\u05d5 \u05de\u05d4\u05d9\u05e8"
+ '\r' + "CANDLE=\u05e0\u05e8"
+ '\r' + "VOLUME=\u05e0\u05e4\u05d7"
+ '\r' + "HORIZ LINE=\u05e7\u05d5 \u05d0\u05d5\u05e4\u05e7\u05d9"
+ '\r' + "SURFACE=\u05de\u05e9\u05d8\u05d7"
+ '\r' + "LEFT AXIS=\u05e6\u05d9\u05e8 \u05e9\u05de\u05d0\u05dc\u05d9"
+ '\r' + "RIGHT AXIS=\u05e6\u05d9\u05e8 \u05d9\u05de\u05d9\u05df"
+ '\r' + "TOP AXIS=\u05e6\u05d9\u05e8 \u05e2\u05dc\u05d9\u05d5\u05df"
+ '\r' + "BOTTOM AXIS=\u05e6\u05d9\u05e8 \u05ea\u05d7\u05ea\u05d5\u05df"
+ '\r' + "CHANGE SERIES TITLE=\u05e9\u05e0\u05d4 \u05d0\u05ea \u05d4\u05db\u05d5\u05ea\u05e8\u05ea \u05e9\u05dc \u05e1\u05d3\u05e8\u05d4"
+ '\r' + "NEW SERIES TITLE:=\u05db\u05d5\u05ea\u05e8\u05ea \u05e1\u05d3\u05e8\u05d4 \u05d7\u05d3\u05e9\u05d4"
+ '\r' + "DELETE %S ?=\u05dc\u05de\u05d7\u05d5\u05e7 \u05d0\u05ea \u05d4-%s?"
+ '\r' + "DESIRED %S INCREMENT=\u05d4\u05ea\u05e7\u05d3\u05de\u05d5\u05ea \u05e8\u05e6\u05d5\u05d9\u05d4 \u05e9\u05dc \u05d4- %s"
+ '\r' + "INCORRECT VALUE. REASON: %S=\u05e2\u05e8\u05da \u05d1\u05dc\u05ea\u05d9 \u05ea\u05e7\u05e0\u05d9: %s"
+ '\r' + "FillSampleValues NumValues must be > 0=ערכים ב- FillSample חייבים להיות גדולים מ-0"
+ '\r' + "VISIT OUR WEB SITE !=בקר באתר האינטרנט שלנו !"
+ '\r' + "SHOW PAGE NUMBER=\u05d4\u05e6\u05d2 \u05de\u05e1\u05e4\u05e8 \u05d3\u05e3"
+ '\r' + "PAGE NUMBER=\u05de\u05e1\u05e4\u05e8 \u05d3\u05e3"
+ '\r' + "PAGE %D OF %D= %d \u05de\u05ea\u05d5\u05da %d \u05d3\u05e4\u05d9\u05dd"
+ '\r' + "TEECHART LANGUAGE SELECTOR=בוחר השפות של TeeChart"
+ '\r' + "CHOOSE A LANGUAGE=\u05d1\u05d7\u05e8 \u05e9\u05e4\u05d4"
+ '\r' + "SELECT ALL=\u05d1\u05d7\u05e8 \u05d4\u05db\u05dc"
+ '\r' + "MOVE UP=\u05dc\u05d4\u05d6\u05d9\u05d6 \u05dc\u05de\u05e2\u05dc\u05d4"
+ '\r' + "MOVE DOWN=\u05dc\u05d4\u05d6\u05d9\u05d6 \u05dc\u05de\u05d8\u05d4"
+ '\r';
			}
		}
		/// <summary>
		/// Switches the component to Hebrew. The table is installed as the active language before
		/// the messages are replaced, and then the language options are set.
		/// </summary>
		public static void TeeSetHebrew() {
			// Builds the table if it is not already built, so TeeLanguage is never given null
			// here.
			TeeCreateHebrew();
			// The component holds the same table instance rather than a copy. After Finalization
			// frees this table, TeeLanguage still refers to the freed object unless another
			// language has been set by then.
			TeeConst.Units.TeeConst.TeeLanguage = TeeHebrewLanguage;
			// The message strings are written after the table is installed. Both must be in place
			// before any chart UI is rebuilt for the new language.
			TeeHebrewConstants();
			// With false, the & hot-key marker is left where each translated caption places it,
			// instead of being moved to the end.
			TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
			// True allows captions to be upper-cased when they are looked up. The table keys are
			// stored in upper case to match.
			TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
		}
		/// <summary>
		/// Releases the caption table and clears the field. Running it a second time finds the
		/// field already null.
		/// </summary>
		public static void Finalization() {
			// FreeAndNil takes its argument by ref as object. The typed field cannot be passed
			// directly, so it goes through a local variable.
			object t = TeeHebrewLanguage;
			// Frees the table when it is not null and sets t to null.
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref t);
			// Copies the null back into the field, so a later TeeCreateHebrew call builds a new
			// table instead of using the freed one.
			TeeHebrewLanguage = t as Borland.Vcl.TStringList;
		}
		/// <summary>
		/// Has an empty body. The class constructor calls it, but the call does nothing.
		/// </summary>
		public static void Initialization() {
		}
}
}

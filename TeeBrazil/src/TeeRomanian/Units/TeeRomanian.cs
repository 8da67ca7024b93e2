/*
 * Gives the chart library's user interface Romanian text in two ways: it overwrites the message
 * fields of TeeConst and TeeProCo, and it builds a lookup list that maps upper-case English
 * captions to Romanian ones. TeeSetRomanian is the entry point. It builds the list once through
 * TeeCreateRomanian, stores it in TeeConst.TeeLanguage, then runs TeeRomanianConstants to assign
 * the message fields. The list lives in the shared static field TeeRomanianLanguage, and
 * Finalization releases it. The class constructor first makes the runtime run the class
 * constructors of the types it depends on, then passes Finalization to __na72c6c8fc57917a5275fac75
 * and calls the empty Initialization.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;

namespace TeeRomanian.Units
{
	/// <summary>
	/// Every member is static, so there is one shared Romanian list for the whole class and no
	/// instance is ever needed; the class constructor at the end prepares the types these methods
	/// write into before any of them runs.
	/// </summary>
	public sealed class TeeRomanian
	{
		/// <summary>
		/// Null until TeeCreateRomanian builds it, and null again after Finalization.
		/// TeeSetRomanian hands this same object to TeeConst.TeeLanguage, so both names refer to
		/// one list, not to two copies.
		/// </summary>
		public static TStringList TeeRomanianLanguage;
		#region Global Functions
		/// <summary>
		/// Overwrites message fields of TeeConst and TeeProCo with Romanian text, one plain
		/// assignment each, in the order written. Because the assignments run in sequence, a field
		/// that is set twice keeps the later value. A field this method never touches keeps
		/// whatever text it held before. The method neither reads nor changes TeeRomanianLanguage.
		/// </summary>
		internal static void TeeRomanianConstants()
		{
			TeeConst.Units.TeeConst.TeeMsg_Copyright			   = "© 1995-2009 by Jordan Sample";
			// Limits quoted in these messages, such as > 0, >= 0 or >= 2, are only wording here;
			// editing them changes what the user reads, not any limit the library applies.
			TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue		   = "Prima valoare din legenda trebuie sa fie > 0";
			TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth		   = "Latimea benzilor colorate din legenda > 0%";
			TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource	   = "Nu exista o diagrama-parinte pentru validarea sursei";
			// The %s marker is a format placeholder. A translation must keep the same markers in
			// the same order as the original text so that the caller's arguments land in the right
			// places.
			TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource	   = "Nu exista o sursa de date valida: %s";
			TeeConst.Units.TeeConst.TeeMsg_FillSample			   = "Numarul valorilor pentru FillSample trebuie sa fie > 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime		   = "Axa DateTime nu poate fi logaritmica";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive	   = "Valorile Min si Max ale trebuie sa fie >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep			   = "Distanta dintre etichete % trebuie sa fie > 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg		   = "Incrementul pe axa trebuie sa fie >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisMinMax			   = "Valoarea minima de pe axa trebuie sa fie <= Maxim";
			TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin			   = "Valoarea maxima de pe axa trebuie sa fie >= Minim";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogBase			   = "Baza axei logaritmice trebuie sa fie >= 2";
			TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage		   = "Maximum de puncte pe pagina trebuie sa fie >= 0";
			// Both %d markers stay in place, the first for the low bound and the second for the
			// high bound of the "intre ... si ..." range, matching the order in which the two
			// numbers are passed.
			TeeConst.Units.TeeConst.TeeMsg_3dPercent			   = "Procentul efectului 3D trebuie sa fie intre %d si %d";
			TeeConst.Units.TeeConst.TeeMsg_CircularSeries		   = "Nu sunt permise dependinte circulare pentru serie";
			TeeConst.Units.TeeConst.TeeMsg_WarningHiColor		   = "Pentru o vizualizare mai buna adincimea de culoare trebuie sa fie cel putin 16k";

			// Both %s markers are filled in argument order. The second variant differs only by the
			// \r after the first %s, which places the rest of the text on a new line.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf		   = "%s din %s";
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2	   = "%s\rdin %s";
			// Format patterns are kept as codes and not translated, because their characters are
			// read as digit and layout codes, not as words.
			TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat		   = "##0.## %";
			// As a digit pattern, this gives grouped thousands and up to three decimals without
			// trailing zeros: 1234.5678 comes out as 1,234.568, 1000 as 1,000 and 0.5 as 0.5,
			// using the current locale's separators.
			TeeConst.Units.TeeConst.TeeMsg_DefValueFormat		   = "#,##0.###";
			// The quoted x10 is literal text inside the pattern, kept apart from the digit code
			// before it and the exponent code after it; the quotes are escaped so the C# string
			// keeps them.
			TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat	   = "#.0 \"x10\" E+0";

			TeeConst.Units.TeeConst.TeeMsg_AxisTitle			   = "Titlul de pe axa";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabels			   = "Eticheta axei";

			// Only the wording names the 0 to 60 range; the value that is checked is set elsewhere
			// and is not changed here.
			TeeConst.Units.TeeConst.TeeMsg_RefreshInterval		   = "Intervalul de reimprospatare trebuie sa fie intre 0 si 60";
			TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf	   = "Series.ParentChart, autoreferire interzisa!";

			// Gallery captions. Some Romanian words here come back further down for other fields,
			// for example Placinta for the pie values name, and each of those fields must be set
			// on its own.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLine			   = "Linie";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPoint			   = "Punct";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArea			   = "Arie";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBar			   = "Bara";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar		   = "Bara Oriz.";
			TeeConst.Units.TeeConst.TeeMsg_Stack				   = "Stiva";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPie			   = "Placinta";
			TeeConst.Units.TeeConst.TeeMsg_GalleryCircled		   = "Circulara";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine		   = "Linie Rapida";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine		   = "Linie Oriz.";

			// Eight sample category names; the number at the end of each field name decides which
			// sample slot gets the word.
			TeeConst.Units.TeeConst.TeeMsg_PieSample1			   = "Masini";
			TeeConst.Units.TeeConst.TeeMsg_PieSample2			   = "Telefoane";
			TeeConst.Units.TeeConst.TeeMsg_PieSample3			   = "Mese";
			TeeConst.Units.TeeConst.TeeMsg_PieSample4			   = "Monitoare";
			TeeConst.Units.TeeConst.TeeMsg_PieSample5			   = "Lampi";
			TeeConst.Units.TeeConst.TeeMsg_PieSample6			   = "Tastaturi";
			TeeConst.Units.TeeConst.TeeMsg_PieSample7			   = "Biciclete";
			TeeConst.Units.TeeConst.TeeMsg_PieSample8			   = "Scaune";

			// A font face name rather than a translatable word, so it keeps the name the font is
			// known by.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont		   = "Courier New";

			// %s takes the name of the item being edited, placed after the verb.
			TeeConst.Units.TeeConst.TeeMsg_Editing				   = "Editam %s";
			TeeConst.Units.TeeConst.TeeMsg_GalleryStandard		   = "Standard";
			TeeConst.Units.TeeConst.TeeMsg_GalleryExtended		   = "Extinsa";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions		   = "Functii";

			// The & marks the next letter as the keyboard accelerator in VCL captions, so
			// E&diteaza shows an underlined d. Captions in the same menu should each use a
			// different letter so that the shortcuts do not clash.
			TeeConst.Units.TeeConst.TeeMsg_EditChart			   = "E&diteaza Graficul...";
			TeeConst.Units.TeeConst.TeeMsg_PrintPreview			   = "&Previzualizare...";
			TeeConst.Units.TeeConst.TeeMsg_ExportChart			   = "E&xporta Graficul...";
			TeeConst.Units.TeeConst.TeeMsg_CustomAxes			   = "Axe Personalizate...";

			// Two %s markers, filled in order; the first precedes the colon and the second ends
			// the message, so the argument order must match.
			TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass	   = "%s: Clasa Editor este invalida: %s";
			TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass	   = "%s: nu are editor";

			TeeConst.Units.TeeConst.TeeMsg_GalleryArrow			   = "Sageata";
			// Wizard button captions, each with its own accelerator letter after the &; the > in
			// the next caption is part of the visible text.
			TeeConst.Units.TeeConst.TeeMsg_ExpFinish			   = "&Sfirsit";
			TeeConst.Units.TeeConst.TeeMsg_ExpNext				   = "&Urmatorul >";

			TeeConst.Units.TeeConst.TeeMsg_GalleryGantt			   = "Gantt";

			// Ten sample task names, numbered 1 to 10; Debugging, Marketing and Banking are kept
			// as written.
			TeeConst.Units.TeeConst.TeeMsg_GanttSample1			   = "Proiectare";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample2			   = "Prototipizare";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample3			   = "Dezvoltare";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample4			   = "Vanzari";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample5			   = "Marketing";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample6			   = "Testare";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample7			   = "Productie";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample8			   = "Debugging";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample9			   = "Versiune Noua";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample10		   = "Banking";

			// A dialog title paired with its prompt; the trailing colon in the prompt is part of
			// the value.
			TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle	   = "Schimba titlul seriei";
			TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle		   = "Noul titlu al seriei:";

			// Names of the date/time field and of the four standard axes; the same words appear
			// again as list entries such as LEFT AXIS, which are looked up separately.
			TeeConst.Units.TeeConst.TeeMsg_DateTime				   = "Data/Ora";
			TeeConst.Units.TeeConst.TeeMsg_TopAxis				   = "Axa Superioara";
			TeeConst.Units.TeeConst.TeeMsg_BottomAxis			   = "Axa Inferioara";
			TeeConst.Units.TeeConst.TeeMsg_LeftAxis				   = "Axa Stinga";
			TeeConst.Units.TeeConst.TeeMsg_RightAxis			   = "Axa Dreapta";

			// %s takes the name of the thing to delete; the question mark belongs to the value.
			TeeConst.Units.TeeConst.TeeMsg_SureToDelete			   = "Sterge %s?";
			// Field labels whose & places the accelerator on the m of Format; the trailing colon
			// is part of the caption.
			TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat		   = "For&matul Data/Ora:";
			TeeConst.Units.TeeConst.TeeMsg_Default				   = "Implicit";
			TeeConst.Units.TeeConst.TeeMsg_ValuesFormat			   = "For&mat Valorilor:";

			TeeConst.Units.TeeConst.TeeMsg_Maximum				   = "Maximul";
			TeeConst.Units.TeeConst.TeeMsg_Minimum				   = "Minimul";

			// %s is filled with one argument between the noun and the adjective, so the Romanian
			// word order decides where the value appears.
			TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement		   = "Incrementul %s dorit";
			// %s at the end takes the reason text.
			TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue	   = "Valoare incorecta. Motivul: %s";
			// Only the prompt wording; it shows the expected input shape, with oo as the Romanian
			// abbreviation for hours, and does not change how input is read.
			TeeConst.Units.TeeConst.TeeMsg_EnterDateTime		   = "Introdu [Numarul de zile] [oo:mm:ss]";
			TeeConst.Units.TeeConst.TeeMsg_SureToApply			   = "Aplici modificarile?";
			TeeConst.Units.TeeConst.TeeMsg_SelectedSeries		   = "(Seriile selectate)";
			TeeConst.Units.TeeConst.TeeMsg_RefreshData			   = "&Reimprospatarea datelor";
			// Numbers kept as digit strings rather than words; they are not translated, so they
			// keep their plain numeric form.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize		   = "8";
			TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize	   = "443";

			// Function captions. High and Low reuse the words Maximul and Minimul that were given
			// to Maximum and Minimum above, so the same word shows for two different fields.
			TeeConst.Units.TeeConst.TeeMsg_FunctionAdd			   = "Suma";
			TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract		   = "Scadere";
			TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply		   = "Inmultire";
			TeeConst.Units.TeeConst.TeeMsg_FunctionDivide		   = "Impartire";
			TeeConst.Units.TeeConst.TeeMsg_FunctionHigh			   = "Maximul";
			TeeConst.Units.TeeConst.TeeMsg_FunctionLow			   = "Minimul";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAverage		   = "Media";

			TeeConst.Units.TeeConst.TeeMsg_GalleryShape			   = "Forma";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBubble		   = "Bule";
			// FunctionNone gets the caption Copie, the same word that TeeCommanMsg_Copy receives
			// further down.
			TeeConst.Units.TeeConst.TeeMsg_FunctionNone			   = "Copie";

			// The parentheses are part of the value, in the same style as TeeMsg_All and
			// TeeMsg_SelectedSeries.
			TeeConst.Units.TeeConst.TeeMsg_None					   = "(nici unul)";

			// The braces and spaces belong to the text itself, so both values keep the form "{ ...
			// }".
			TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations	   = "{ Declarari private }";
			TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations	   = "{ Declarari publice }";

			// Another font face name, kept as the font is named rather than translated.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontName		   = "Arial";
			TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize		   = "Marimea pointerului trebuie sa fie mai mare decit 0";

			// About caption with the accelerator on the D; the ellipsis is part of the visible
			// text.
			TeeConst.Units.TeeConst.TeeMsg_About				   = "&Despre TeeChart...";

			// These three go to tc-prefixed fields instead of TeeMsg_ ones; only the first is
			// translated, and the other two keep their English text.
			TeeConst.Units.TeeConst.tcAdditional				   = "Aditional";
			TeeConst.Units.TeeConst.tcDControls					   = "Data Controls";
			TeeConst.Units.TeeConst.tcQReport					   = "QReport";

			// Dataset captions, in two forms: a bare noun and a prompt form with & and a trailing
			// colon.
			TeeConst.Units.TeeConst.TeeMsg_DataSet				   = "Dataset";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSet			   = "&Dataset:";
			TeeConst.Units.TeeConst.TeeMsg_SingleRecord			   = "Inregistrare unica";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSource		   = "&Sursa de date:";

			TeeConst.Units.TeeConst.TeeMsg_Summary				   = "Sumar";

			// Quotes the >= 0 rule only in words; the spelling of the value is kept exactly as
			// assigned.
			TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod		   = "Perioada fuctiei trebuie sa fie >= 0";

			TeeConst.Units.TeeConst.TeeMsg_WizardTab			   = "Afaceri";
			TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard		   = "Asistentul TeeChart";
			TeeConst.Units.TeeConst.TeeMsg_ClearImage			   = "&Sterge";
			TeeConst.Units.TeeConst.TeeMsg_BrowseImage			   = "S&electeaza...";
			TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose	   = "Esti sigur ca vrei sa inchizi Asistentul TeeChart?";
			// %s takes the missing field's name.
			TeeConst.Units.TeeConst.TeeMsg_FieldNotFound		   = "Campul %s nu exista";
			TeeConst.Units.TeeConst.TeeMsg_DepthAxis			   = "Axa pentru adincime";
			TeeConst.Units.TeeConst.TeeMsg_PieOther				   = "Alta";
			// Literal sample strings: letters and digits rather than words, so they are the same
			// in every language.
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1		   = "abc";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2		   = "123";

			// Axis letters stay as X and Y; the following value names are translated one field at
			// a time.
			TeeConst.Units.TeeConst.TeeMsg_ValuesX				   = "X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesY				   = "Y";
			TeeConst.Units.TeeConst.TeeMsg_ValuesPie			   = "Placinta";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBar			   = "Bara";
			TeeConst.Units.TeeConst.TeeMsg_ValuesAngle			   = "Unghi";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart		   = "Start";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd		   = "Sfirsit";
			// UrmatoareaSarcina is written as one word with no space, unlike the other value names
			// around it.
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask	   = "UrmatoareaSarcina";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius	   = "Raza";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX		   = "X final";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY		   = "Y final";

			// Legend, title and footer names; the designer category texts further down use their
			// own, separate fields.
			TeeConst.Units.TeeConst.TeeMsg_Legend				   = "Legenda";
			TeeConst.Units.TeeConst.TeeMsg_Title				   = "Titlul";
			TeeConst.Units.TeeConst.TeeMsg_Foot					   = "Subsolul paginii";

			TeeConst.Units.TeeConst.TeeMsg_Period				   = "Perioada";
			// This TeeProCo field is assigned again further down with different text. The later
			// assignment runs after this one, so its wording is what the field holds when the
			// method returns.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange			   = "Domeniul periodei";

			// %s takes the name of what is being calculated, followed by a colon before the period
			// input.
			TeeConst.Units.TeeConst.TeeMsg_CalcPeriod			   = "Calculeaza %s la fiecare:";

			TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen			   = "Puncte mici";

			// These three messages join fixed text with TeeMsg_TeeExtension as it is at the moment
			// of the call. If the extension field held abc, the first message would end in *.abc,
			// and a later change to the extension does not update these strings.
			TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile		   = "Grafic invalid in fisierul *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat	   = "Format invalid al fisierului *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension ;
			TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile			   = "Fisierul *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " este gol";

			//Categories for designer
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName	= "Axa graficului";
			// Each category has a name and a description field, set in pairs for axes, walls,
			// titles and 3D.
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc	= "Proprietatile si evenimentele axei graficului";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName	= "Peretii graficului";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc	= "Proprietatile si evenimentele peretilor graficului";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName	= "Titlurile graficului";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc	= "Proprietatile si evenimentele titlurilor graficului";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName		= "Grafic 3D";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc		= "Proprietatile si evenimentele graficului 3D";
			// The value ends with a space, which is kept as part of the text.
			TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor			= "Personalizare ";

                        // Series gets the bare noun; SeriesList gets the same noun with an
                        // ellipsis.
                        TeeConst.Units.TeeConst.TeeMsg_Series                   = "Serie";
			TeeConst.Units.TeeConst.TeeMsg_SeriesList				= "Serie...";


			// Both %d markers are filled in order: with 2 and 5 the result reads "Pagina 2 din 5".
			TeeConst.Units.TeeConst.TeeMsg_PageOfPages				= "Pagina %d din %d";
			// %d takes the size in bytes; the unit word is left in English.
			TeeConst.Units.TeeConst.TeeMsg_FileSize					= "%d bytes";

			//Navigate Gallery
			TeeConst.Units.TeeConst.TeeMsg_First				   = "Primul";
			// Navigation captions; Post is rendered as Validare rather than as a literal word.
			TeeConst.Units.TeeConst.TeeMsg_Prior				   = "Precedentul";
			TeeConst.Units.TeeConst.TeeMsg_Next					   = "Urmatorul";
			TeeConst.Units.TeeConst.TeeMsg_Last					   = "Ultimul";
			TeeConst.Units.TeeConst.TeeMsg_Insert				   = "Inserare";
			TeeConst.Units.TeeConst.TeeMsg_Delete				   = "Stergere";
			// A TeeProCo field set inside this TeeConst group; it is assigned again later with the
			// same text, so its final value is Editare either way.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit					   = "Editare";
			TeeConst.Units.TeeConst.TeeMsg_Post					   = "Validare";
			TeeConst.Units.TeeConst.TeeMsg_Cancel				   = "Anulare";

			// Parenthesized like TeeMsg_None; Index and Text stay unchanged.
			TeeConst.Units.TeeConst.TeeMsg_All					   = "(Toate)";
			TeeConst.Units.TeeConst.TeeMsg_Index				   = "Index";
			TeeConst.Units.TeeConst.TeeMsg_Text					   = "Text";

			//Export format Gallery
		    TeeConst.Units.TeeConst.TeeMsg_AsBMP				   = "ca &Bitmap";
		    // A file-dialog filter: a description and a pattern separated by |, so only the part
		    // before the | can be translated.
		    TeeConst.Units.TeeConst.TeeMsg_BMPFilter			   = "Bitmap (*.bmp)|*.bmp";
		    TeeConst.Units.TeeConst.TeeMsg_AsEMF				   = "ca &Metafile";
		    // Two description|pattern pairs in one string, one for .emf and one for .wmf; the |
		    // separators and the patterns must stay as they are.
		    TeeConst.Units.TeeConst.TeeMsg_EMFFilter			   = "Enhanced Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
		    // Plain error text with no placeholders.
		    TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet	   = "Proprietatea panoului nu este setata in formatul de export";

			//Border gallery
			TeeConst.Units.TeeConst.TeeMsg_Normal				   = "Normal";
			// Border style captions for the border gallery.
			TeeConst.Units.TeeConst.TeeMsg_NoBorder				   = "Fara margine";
			TeeConst.Units.TeeConst.TeeMsg_Dotted				   = "Punctuat";

			//Draw Style gallery
			TeeConst.Units.TeeConst.TeeMsg_Colors				   = "Culori";
			// Captions for the draw-style gallery entries.
			TeeConst.Units.TeeConst.TeeMsg_Filled				   = "Umplut";
			TeeConst.Units.TeeConst.TeeMsg_Marks				   = "Marcaje";
			TeeConst.Units.TeeConst.TeeMsg_Stairs				   = "Trepte";
			TeeConst.Units.TeeConst.TeeMsg_Points				   = "Puncte";

			//LinePointer gallery
			TeeConst.Units.TeeConst.TeeMsg_Height				   = "Inaltime";
			// Pointer shape captions; the 2D suffix stays as written.
			TeeConst.Units.TeeConst.TeeMsg_Hollow				   = "Cavitate";
			TeeConst.Units.TeeConst.TeeMsg_Point2D				   = "Punct 2D";
			TeeConst.Units.TeeConst.TeeMsg_Triangle				   = "Triunghi";
			TeeConst.Units.TeeConst.TeeMsg_Star					   = "Stea";
			TeeConst.Units.TeeConst.TeeMsg_Circle				   = "Cerc";
			TeeConst.Units.TeeConst.TeeMsg_DownTri				   = "Triunghi in jos";
			TeeConst.Units.TeeConst.TeeMsg_Cross				   = "Cruce";
			TeeConst.Units.TeeConst.TeeMsg_Diamond				   = "Diamant";
			// TeeMsg_NoLines is assigned again in the polar editor group below as "Fara linii", so
			// the lower-case wording is the one that remains.
			TeeConst.Units.TeeConst.TeeMsg_NoLines				   = "Fara Linii";

			//Chart Function gallery
			TeeConst.Units.TeeConst.TeeMsg_Stack100				   = "Stiva 100%";

			//Bar Gallery
			TeeConst.Units.TeeConst.TeeMsg_Pyramid				   = "Piramida";
			// Bar style captions; the abbreviation in Piramida inv. is part of the text.
			TeeConst.Units.TeeConst.TeeMsg_Ellipse				   = "Elipsa";
			TeeConst.Units.TeeConst.TeeMsg_InvPyramid			   = "Piramida inv.";
			TeeConst.Units.TeeConst.TeeMsg_Sides				   = "Flancuri";
			TeeConst.Units.TeeConst.TeeMsg_SideAll				   = "Toate flancurile";
			TeeConst.Units.TeeConst.TeeMsg_Patterns				   = "Tipar";
			TeeConst.Units.TeeConst.TeeMsg_Exploded				   = "Explodat";
			TeeConst.Units.TeeConst.TeeMsg_Shadow				   = "Umbra";

			//PieGallery
			TeeConst.Units.TeeConst.TeeMsg_SemiPie				   = "Semi placinta";

			//LineGallery
			TeeConst.Units.TeeConst.TeeMsg_Rectangle				= "Dreptunghi";
			// Line captions for the line gallery, with orizontala in lower case.
			TeeConst.Units.TeeConst.TeeMsg_VertLine				   = "Linie Verticala";
			TeeConst.Units.TeeConst.TeeMsg_HorizLine			   = "Linie orizontala";

			//Series popup menu
			TeeConst.Units.TeeConst.TeeMsg_Line					   = "Linie";

			//Math functions
			TeeConst.Units.TeeConst.TeeMsg_Cube					   = "Cub";

			//Extended gallery
			TeeConst.Units.TeeConst.TeeMsg_DiagCross			   = "Cruce Diag.";

			//ChartEmail
			TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath		= "Nu gasesc directorul Temp";
			// Error texts for the email export path, with no placeholders in the first two.
			TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart	= "Nu pot crea fisierul Temp";
			// %d takes a numeric error code, placed at the end of the message.
			TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart			= "Nu pot expedia TeeChart prin email. Eroare Mapi: %d";

			//TeeChartEdi
			TeeConst.Units.TeeConst.TeeMsg_SeriesDelete				= "Stergerea seriei: valoarea indicelui %d depaseste limita (0 la %d).";

			//Export formats for panel + series gallery
			TeeConst.Units.TeeConst.TeeMsg_AsJPEG				   = "ca &JPEG";
			// More description|pattern filter pairs; each export format has an "as" caption with
			// an accelerator plus a filter string.
			TeeConst.Units.TeeConst.TeeMsg_JPEGFilter			   = "JPEG file (*.jpg)|*.jpg";
			TeeConst.Units.TeeConst.TeeMsg_AsGIF				   = "ca &GIF";
			TeeConst.Units.TeeConst.TeeMsg_GIFFilter			   = "GIF file (*.gif)|*.gif";
			TeeConst.Units.TeeConst.TeeMsg_AsPNG				   = "ca &PNG";
			TeeConst.Units.TeeConst.TeeMsg_PNGFilter			   = "PNG file (*.png)|*.png";
			TeeConst.Units.TeeConst.TeeMsg_AsPCX				   = "ca PC&X";
			TeeConst.Units.TeeConst.TeeMsg_PCXFilter			   = "PCX file (*.pcx)|*.pcx";

			//International strings
			TeeConst.Units.TeeConst.TeeMsg_AskLanguage				= "&Limba...";
			// Gallery names for TeeProCo series types. Several are kept untranslated, such as
			// Polar, Bezier, Radar, Cursor and Smith.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar				= "Polar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle			= "Lumanare";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume			= "Volume";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface			= "Suprafata";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour			= "Contur";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier			= "Bezier";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D			= "Punct 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar				= "Radar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut				= "Gogoasa";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor			= "Cursor";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D				= "Bara 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle			= "Lumanare mare";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint			= "Linie-punct";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram			= "Histograma";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall			= "Cascada";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose			= "Roza vinturilor";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock				= "Ceas";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid			= "Grila de culori";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot			= "Dispersie";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot		= "Dispersie orizontala";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin			= "Bare unite";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith				= "Smith";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid			= "Piramida";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap				= "Harta";

			// The 1 and 20 in the text only describe the range; they do not set it.
			TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange			= "Gradul polinomului trebuie sa fie intre 1 si 20";
			// %d takes the upper bound, quoted after the fixed lower bound of 1.
			TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex		= "Indicele vectorului de raspuns trebuie sa fie intre 1 si %d";
			TeeProCo.Units.TeeProCo.TeeMsg_FittingError				= "Nu pot face interpolarea";
			// The second assignment to TeeMsg_PeriodRange in this method; being later, this
			// wording replaces the earlier one.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange				= "Perioada trebuie sa fie >= 0";
			// States the 0 to 1 weight range in words only.
			TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight			= "Ponderea mediei exponentiale trebuie sa fie intre 0 si 1";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar			= "Bara eroare";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryError				= "Eroare";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow			= "Max-Min";
			// Indicator names that are usually left in their original form, such as Momentum,
			// R.S.I., MACD, Bollinger and ADX, stay untranslated; the others are translated.
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum			= "Momentum";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv		= "Momentum Div.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage		= "Media exponentiala";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage	= "Media Mobila";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve		= "Media Mobila Exponentiala";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI				= "R.S.I.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting		= "Interpolare";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend			= "Trend";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend			= "Trend exp.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend			= "Trend log.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative		= "Cumulativ";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation		= "Devierea standard";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger		= "Bollinger";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS				= "Abatererea medie patratica";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD				= "MACD";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic		= "Stocastic";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX				= "ADX";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount			= "Numara";

			//ChartGlobalEditor:
			TeeProCo.Units.TeeProCo.TeeMsg_LoadChart				= "Deschide TeeChart...";
			// Load and save captions end in an ellipsis, and the file type name that follows keeps
			// the product name.
			TeeProCo.Units.TeeProCo.TeeMsg_SaveChart				= "Salveaza TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles					= "Fisiere TeeChart Pro";

		    //TeeChartGallery:
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples			= "Altele";
		    // Gallery tab captions, with Altele assigned to the samples tab.
		    TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats				= "Statistica";

		    //TeeSeriesTextEd:
			TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor			= "Nu gasesc editorul seriei: %s";
			// Both messages take %d first and then %s, so the numeric code and the URL must be
			// passed in that order.
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL		= "Eroare: %d descarcind graficul de la URL: %s";
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Eroare: %d descarcind datele seriei de la URL: %s";

			TeeConst.Units.TeeConst.TeeMsg_Test						= "Test...";

			//Multiple Bar Series editor:
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate				= "Data";
			// Price value names. High and Low reuse Maximul and Minimul, while Offset stays as
			// written.
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen				= "Deschide";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh				= "Maximul";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow				= "Minimul";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose				= "Inchide";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset				= "Offset";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError			= "Eroare Standard";

			//TeeProCo
			TeeProCo.Units.TeeProCo.TeeMsg_Grid3D					= "Grila 3D";
			// Quotes the > 1 rule for Bezier points in words only.
			TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints			= "Numarul de puncte pentru Bezier trebuie sa fie > 1";
			// TeeCommanMsg_ fields hold short command names and the status texts shown while a
			// command is used; several verbs match the TeeMsg_Action captions below only in
			// meaning, not in spelling.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal				= "Normal";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit				= "Editare";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Print				= "Imprimare";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy				= "Copie";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Save				= "Salvare";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_3D					= "3D";
			// Two %d markers, each followed by a degree sign: with 30 and 15 the text reads
			// "Rotire: 30° Elevatie: 15°".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating			= "Rotire: %d° Elevatie: %d°";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate				= "Roteste";
			// Two %d markers for the horizontal and then the vertical offset.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving				= "Offset oriz.: %d Offset Vert.: %d";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Move				= "Muta";
			// %% produces a literal percent sign after the number: with 150 this reads "Marire:
			// 150 %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming			= "Marire: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom				= "Mareste";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing			= "3D: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth				= "Adancime";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart				= "Grafic";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel				= "Tablou";
			// Each label takes one %s argument, placed after the verb Trage.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel		= "Trage %s pentru a roti";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel			= "Trage %s pentru a muta";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel			= "Trage %s pentru a mari";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel			= "Trage %s pentru a redimensiona 3D";
			// The two literals are joined into one string value; the split exists only in the
			// source layout.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel		= "Foloseste butonul din stinga pentru a mari/micsora, butonul " +
																	  "din dreapta pentru derulare";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel		= "Trage de o felie din placinta pentru a o exploda";
			// %d, %d and %%: with 2 and 25 the status reads "Felia: 2 Explodata: 25 %".
			TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding		= "Felia: %d Explodata: %d %%";

			// Triangulated-surface errors; the >= 4 rule is stated only in words.
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess			= "Numarul de puncte trebuie sa fie >= 4";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear	= "Toate punctele sunt colineare";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar		= "Puncte identice - comanda anulata";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface		= "Suprafata triangulara";
			TeeProCo.Units.TeeProCo.TeeMsg_AllSeries				= "Toate seriile";
			// TeeMsg_Edit is set here for the second time, with the same text as before.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit						= "Editare";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial			= "Financiar";
			TeeProCo.Units.TeeProCo.TeeMsg_CursorTool				= "Cursor";
			TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool			= "Marcaje";
			TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool			= "Sagetile axelor";
			TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool				= "Trage linii";
			TeeProCo.Units.TeeProCo.TeeMsg_NearestTool				= "Puncte vecine";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool			= "banda de culori";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool			= "Linii de colori";
			TeeProCo.Units.TeeProCo.TeeMsg_RotateTool				= "Roteste";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageTool				= "Imagine";
			TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool				= "Informatii pentru marcaje";
			TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor		= "Nu pot sterge ancestorul";
			TeeProCo.Units.TeeProCo.TeeMsg_Load						= "Incarca";

			// A TeeConst field placed among TeeProCo assignments; it is assigned in the same pass.
			TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected			= "Nici o serie nu este selectata";
			TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions		= "Grafic";
			TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions	= "Seria graficului";
			// Action captions carry & accelerators and some end in an ellipsis; each action is
			// paired with a Hint field that has no accelerator.
			TeeProCo.Units.TeeProCo.TeeMsg_Action3D					= "&3D";
			TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint				= "Comuta 2D / 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive		= "Fa &activ";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint	= "Arata/ascunde Seria";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint			= "Editeaza graficul";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit				= "&Editeaza...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint			= "Copiaza in Clipboard";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy				= "&Copiaza";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint			= "Previzualizeaza";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint				= "&Imprima...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint			= "Arata/ascunde axele";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes				= "&Axe";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint			= "Arata/ascunde Grilele";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids				= "&Grilele";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint			= "Arata/ascunde Legenda";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend				= "&Legenda";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint		= "Editeaza Seriile";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint	= "Arata/ascunde Marcajele";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks		= "&Marcaje";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint			= "Salveaza graficul";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSave				= "&Salveaza...";

			//TeeCandleEditor translations:
			TeeProCo.Units.TeeProCo.TeeMsg_CandleBar				= "Bara";
			// Candle editor captions for the bar style and the open and close options.
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen				= "Nu se deschide";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose			= "Nu se inchide";

			//TeePolarEditor translations:
			TeeConst.Units.TeeConst.TeeMsg_NoLines					= "Fara linii";
			// Polar editor captions for turning off the high and low values.
			TeeProCo.Units.TeeProCo.TeeMsg_NoHigh					= "Fara valoarea maxima";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLow					= "Fara valoarea minima";

			//TeeRadarEditor translations:
			TeeProCo.Units.TeeProCo.TeeMsg_ColorRange				= "Intervalul de culori";

			//TeeSurfaceEditor translations:
			TeeProCo.Units.TeeProCo.TeeMsg_WireFrame					= "Cadru de sarma";
			// Surface editor captions; the wire-frame and dot-frame names match the WIREFRAME and
			// DOTFRAME entries of the lookup list only in meaning.
			TeeProCo.Units.TeeProCo.TeeMsg_DotFrame						= "Cadru de puncte";
			TeeProCo.Units.TeeProCo.TeeMsg_Positions					= "Pozitii";
			TeeProCo.Units.TeeProCo.TeeMsg_NoGrid						= "Fara grila";
			TeeProCo.Units.TeeProCo.TeeMsg_NoPoint						= "Fara puncte";

			//TeeSmithEditor translations:
			TeeProCo.Units.TeeProCo.TeeMsg_NoLine						= "Fara linii";
			// Smith editor captions; the resistance and reactance names close the group.
			TeeProCo.Units.TeeProCo.TeeMsg_Labels						= "Etichete";
			TeeProCo.Units.TeeProCo.TeeMsg_NoCircle						= "Fara cercuri";
			TeeProCo.Units.TeeProCo.TeeMsg_Lines						= "Linii";
			TeeProCo.Units.TeeProCo.TeeMsg_Border						= "Margine";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance				= "Rezistenta";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance				= "Reactanta";

			//TeeVolumeEditor
			TeeProCo.Units.TeeProCo.TeeMsg_Column						= "Coloana";

			//TeeFunnelEditor
		    TeeProCo.Units.TeeProCo.TeeMsg_Separator					= "Separator";
			// Funnel editor captions; Separator and Segment stay as written.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment				= "Segment";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries					= "Camin/Cos de fum";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent				= "0.00 %";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed					= "Peste cota";
			// Both values begin with a space, which is part of the text and must be kept when
			// editing.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin					= " cuprins in cota";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow					= " sau mai putin decit cota";

			//TeeProFuncType
		    TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries				= "Calendar";
			// Series type names; DeltaPoint stays untranslated.
			TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries				= "DeltaPoint";
			TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries				= "Puncte Imagine";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries				= "Bare Imagine";
			// Plain error text with no placeholders; the limit is quoted only in words.
			TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero			= "SeriesText: Cimpul index trebuie sa fie mai mare decit 0";
			TeeProCo.Units.TeeProCo.TeeMsg_Origin						= "Origine";
			TeeProCo.Units.TeeProCo.TeeMsg_Transparency					= "Trasparenta";
			TeeProCo.Units.TeeProCo.TeeMsg_Box							= "Cutie";
			// ExtrOut and MildOut, like the two value names at the end of this method, keep their
			// English identifiers.
			TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut						= "ExtrOut";
			TeeProCo.Units.TeeProCo.TeeMsg_MildOut						= "MildOut";
			TeeProCo.Units.TeeProCo.TeeMsg_PageNumber					= "Numarul paginii";
			TeeProCo.Units.TeeProCo.TeeMsg_DragPoint					= "Punct de tragere";
			TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues			= "OpportunityValues";
			TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues					= "QuoteValues";
		}

		//Romanian
		public static void TeeCreateRomanian()
		{
			// Builds the list only while the field is null, so repeated calls reuse one list and
			// parse the text below once. After Finalization clears the field, the next call builds
			// a fresh list.
			if (TeeRomanianLanguage == null)
			{
				// The new list is stored in the shared field before its contents are set, so the
				// field holds an empty list for the moment between these two statements.
				TeeRomanianLanguage = new TStringList();
				// Each entry has the form NAME=Text, with an upper-case English caption before the
				// first = and the Romanian text after it. Setting Text splits the string into
				// lines at each \r; the last entry has no \r and is still taken. Several names
				// occur more than once, some with different text (START, END, NONE, TOP, PATTERN
				// COLOR EDITOR). The list keeps every line, so which text a lookup by name returns
				// depends on the code that searches it.
				TeeRomanianLanguage.Text =
					"GRADIENT EDITOR=Editorul Gradientului\r" +
					"GRADIENT=Gradient\r" +
					"DIRECTION=Directie\r" +
					"VISIBLE=Visibil\r" +
					"TOP BOTTOM=De sus in jos\r" +
					"BOTTOM TOP=De jos in sus\r" +
					"LEFT RIGHT=De la stinga la drepata\r" +
					"RIGHT LEFT=De la dreapta la stinga\r" +
					"FROM CENTER=Din Centru\r" +
					"FROM TOP LEFT=De sus la stinga\r" +
					"FROM BOTTOM LEFT=De jos la stinga\r" +
					"OK=Ok\r" +
					"CANCEL=Anuleaza\r" +
					"COLORS=Culori\r" +
					"START=Initializare\r" +
					"MIDDLE=Centru\r" +
					"END=Iesire\r" +
					"SWAP=Schimb\r" +
					"NO MIDDLE=Fara centru\r" +
					"TEEFONT EDITOR=Editorul tipului Caractere\r" +
					"INTER-CHAR SPACING=Spatiul dintre caractere\r" +
					"FONT=Caracter\r" +
					"SHADOW=Umbra\r" +
					"HORIZ. SIZE=Dimensiune Oriz.\r" +
					"VERT. SIZE=Dimensiune Vert.\r" +
					"COLOR=Culoare\r" +
					"OUTLINE=Contur\r" +
					"OPTIONS=Optiuni\r" +
					"FORMAT=Format\r" +
					"TEXT=Text\r" +
					"GRADIENT=Gradient\r" +
					"POSITION=Pozitie\r" +
					"LEFT=Stinga\r" +
					"TOP=Sus\r" +
					"AUTO=Auto\r" +
					"CUSTOM=Personalizat\r" +
					"LEFT TOP=Stinga sus\r" +
					"LEFT BOTTOM=Stinga jos\r" +
					"RIGHT TOP=Dreapta sus\r" +
					"RIGHT BOTTOM=Dreapta jos\r" +
					"MULTIPLE AREAS=Arii Multiple\r" +
					"NONE=Niciunu\r" +
					"STACKED=Stocat\r" +
					"STACKED 100%=Stocat 100%\r" +
					"AREA=Arie\r" +
					"PATTERN=Tipar\r" +
					"STAIRS=Trepte\r" +
					"SOLID=Solid\r" +
					"CLEAR=Curat\r" +
					"HORIZONTAL=Orizontal\r" +
					"VERTICAL=Vertical\r" +
					"DIAGONAL=Diagonal\r" +
					"B.DIAGONAL=B.Diagonal\r" +
					"CROSS=Cruce\r" +
					"DIAG.CROSS=Cruce Diag.\r" +
					"AREA LINES=Linii Arie\r" +
					"BORDER=Margine\r" +
					"INVERTED=Inversat\r" +
					"INVERTED SCROLL=Derulator invers\r" +
					"COLOR EACH=Colorare\r" +
					"ORIGIN=Origine\r" +
					"USE ORIGIN=Foloseste Originea\r" +
					"WIDTH=Latime\r" +
					"HEIGHT=Inaltime\r" +
					"AXIS=Axa\r" +
					"LENGTH=Lungime\r" +
					"SCROLL=Derulare\r" +
					"START=Start\r" +
					"END=Sfirsit\r" +
					"BOTH=Ambele\r" +
					"AXIS INCREMENT=Incrementul pe Axa\r" +
					"INCREMENT=Increment\r" +
					"STANDARD=Standard\r" +
					"ONE MILLISECOND=O Miliseconda\r" +
					"ONE SECOND=O Secunda\r" +
					"FIVE SECONDS=Cinci Seconde\r" +
					"TEN SECONDS=Zece Seconde\r" +
					"FIFTEEN SECONDS=Cinsprezece Seconde\r" +
					"THIRTY SECONDS=Treizeci Seconde\r" +
					"ONE MINUTE=Un Minut\r" +
					"FIVE MINUTES=Cinci Minute\r" +
					"TEN MINUTES=Zece Minute\r" +
					"FIFTEEN MINUTES=Cinsprezece Minute\r" +
					"THIRTY MINUTES=Treizeci Minute\r" +
					"ONE HOUR=O Ora\r" +
					"TWO HOURS=Doua Ore\r" +
					"SIX HOURS=Sase Ore\r" +
					"TWELVE HOURS=Douasprezece Ore\r" +
					"ONE DAY=O zi\r" +
					"TWO DAYS=Doua zile\r" +
					"THREE DAYS=Trei zile\r" +
					"ONE WEEK=O saptamina\r" +
					"HALF MONTH=Jumatate de luna\r" +
					"ONE MONTH=O Luna\r" +
					"TWO MONTHS=Doua luni\r" +
					"THREE MONTHS=Trei luni\r" +
					"FOUR MONTHS=Patru luni\r" +
					"SIX MONTHS=Sase Luni\r" +
					"ONE YEAR=Un An\r" +
					"EXACT DATE TIME=Data Exacta\r" +
					"AXIS MAXIMUM AND MINIMUM=Maximul si munimul de pe axa\r" +
					"VALUE=Valoarea\r" +
					"TIME=Ora\r" +
					"LEFT AXIS=Axa Stinga\r" +
					"RIGHT AXIS=Axa Dreapta\r" +
					"TOP AXIS=Axa Superioara\r" +
					"BOTTOM AXIS=Axa Inferioara\r" +
					"% BAR WIDTH=Latimea % Barei\r" +
					"STYLE=Stil\r" +
					"% BAR OFFSET=Deplasare % Barei\r" +
					"RECTANGLE=Dreptunghi\r" +
					"PYRAMID=Piramida\r" +
					"INVERT. PYRAMID=Piramida Roversata\r" +
					"CYLINDER=Cilindru\r" +
					"ELLIPSE=Elipsa\r" +
					"ARROW=Sageata\r" +
					"RECT. GRADIENT=Gradient Dreptunghic\r" +
					"CONE=Con\r" +
					"DARK BAR 3D SIDES=Fete intunecate ale Barei 3D\r" +
					"BAR SIDE MARGINS=Marginile Laterale ale Barei\r" +
					"AUTO MARK POSITION=Marcare automata a pozitiei\r" +
					"BORDER=Margine\r" +
					"JOIN=Uniune\r" +
					"BAR SIDE MARGINS=Marginile Laterale ale Barei\r" +
					"DATASET=Set de Date\r" +
					"APPLY=Aplica\r" +
					"SOURCE=Sursa\r" +
					"MONOCHROME=Monocromatic\r" +
					"DEFAULT=Implicit\r" +
					"2 (1 BIT)=2 (1 bit)\r" +
					"16 (4 BIT)=16 (4 bit)\r" +
					"256 (8 BIT)=256 (8 bit)\r" +
					"32768 (15 BIT)=32768 (15 bit)\r" +
					"65536 (16 BIT)=65536 (16 bit)\r" +
					"16M (24 BIT)=16M (24 bit)\r" +
					"16M (32 BIT)=16M (32 bit)\r" +
					"LENGTH=Lungime\r" +
					"MEDIAN=Mediana\r" +
					"WHISKER=Fir\r" +
					"PATTERN COLOR EDITOR=Editor de tipare\r" +
					"IMAGE=Imagine\r" +
					"NONE=Nicunul\r" +
					"BACK DIAGONAL=Diagonala Inversata\r" +
					"CROSS=Cruce\r" +
					"DIAGONAL CROSS=Cruce Diagonala\r" +
					"FILL 80%=Umplere 80%\r" +
					"FILL 60%=Umplere 60%\r" +
					"FILL 40%=Umplere 40%\r" +
					"FILL 20%=Umplere 20%\r" +
					"FILL 10%=Umplere 10%\r" +
					"ZIG ZAG=Zig-zag\r" +
					"VERTICAL SMALL=Verticala Mica\r" +
					"HORIZ. SMALL=Oriz. Mica\r" +
					"DIAG. SMALL=Diag. Mica\r" +
					"BACK DIAG. SMALL=Diag. Inv. Mica\r" +
					"CROSS SMALL=Cruce Mica\r" +
					"DIAG. CROSS SMALL=Cruce Diag. Mica\r" +
					"PATTERN COLOR EDITOR=Editorul Tiparului de Culori\r" +
					"OPTIONS=Optiuni\r" +
					"DAYS=Zile\r" +
					"WEEKDAYS=Zilele Saptamanii\r" +
					"TODAY=Astazi\r" +
					"SUNDAY=Duminica\r" +
					"TRAILING=Urmatoare\r" +
					"MONTHS=Luni\r" +
					"LINES=Linii\r" +
					"SHOW WEEKDAYS=Afiseaza zilele saptam.\r" +
					"UPPERCASE=Majuscule\r" +
					"TRAILING DAYS=Zilele urmatoare\r" +
					"SHOW TODAY=Afiseaza astazi\r" +
					"SHOW MONTHS=Afiseaza astazi\r" +
					"SHOW PREVIOUS BUTTON=Afiseaza butonul precedent\r" +
					"SHOW NEXT BUTTON=Afiseaza butonul urmator\r" +
					"CANDLE WIDTH=Latimea lumanarii\r" +
					"STICK=Baston\r" +
					"BAR=Bara\r" +
					"OPEN CLOSE=Inchide sus\r" +
					"UP CLOSE=Inchide sus\r" +
					"DOWN CLOSE=Inchide jos\r" +
					"SHOW OPEN=Arata deschis\r" +
					"SHOW CLOSE=Arata inchis\r" +
					"DRAW 3D=Disen 3D\r" +
					"DARK 3D=3D intunecat\r" +
					"EDITING=Editez\r" +
					"CHART=Grafic\r" +
					"SERIES=Serie\r" +
					"DATA=Date\r" +
					"TOOLS=Instrumente\r" +
					"EXPORT=Exporta\r" +
					"PRINT=Imprimat\r" +
					"GENERAL=General\r" +
					"TITLES=Titluri\r" +
					"LEGEND=Legenda\r" +
					"PANEL=Panou\r" +
					"PAGING=Pagina\r" +
					"WALLS=Pareti\r" +
					"3D=3D\r" +
					"ADD=Adauga\r" +
					"DELETE=Sterge\r" +
					"TITLE=Titlu\r" +
					"CLONE=Duplicat\r" +
					"CHANGE=Schimba\r" +
					"HELP=Ajutor\r" +
					"CLOSE=Inchide\r" +
					"IMAGE=Imagine\r" +
					"TEECHART PRINT PREVIEW=Previzualizare TeeChart\r" +
					"PRINTER=Imprimanta\r" +
					"SETUP=Parametriz.\r" +
					"ORIENTATION=Orientare\r" +
					"PORTRAIT=Portret\r" +
					"LANDSCAPE=Peisaj\r" +
					"MARGINS (%)=Margini (%)\r" +
					"DETAIL=Detaliu\r" +
					"MORE=Mai mult\r" +
					"NORMAL=Normal\r" +
					"RESET MARGINS=Resetare Margini\r" +
					"VIEW MARGINS=Vezi Marginile\r" +
					"PROPORTIONAL=Proportional\r" +
					"RECTANGLE=Dreptunghiular\r" +
					"CIRCLE=Cerc\r" +
					"VERTICAL LINE=Linie Verticala\r" +
					"HORIZ. LINE=Linie Orizontala\r" +
					"TRIANGLE=Triunghi\r" +
					"INVERT. TRIANGLE=Triunghi Inversat\r" +
					"LINE=Linie\r" +
					"DIAMOND=Diamante\r" +
					"CUBE=Cub\r" +
					"DIAGONAL CROSS=Cruce Diagonala\r" +
					"STAR=Stea\r" +
					"TRANSPARENT=Trasparent\r" +
					"HORIZ. ALIGNMENT=Alineamnt Orizontal\r" +
					"LEFT=Stinga\r" +
					"CENTER=Centru\r" +
					"RIGHT=Dreapta\r" +
					"ROUND RECTANGLE=Dreptunghi Rotunjit\r" +
					"ALIGNMENT=Alineament\r" +
					"TOP=Virf\r" +
					"BOTTOM=Baza\r" +
					"RIGHT=Dreapta\r" +
					"BOTTOM=Baza\r" +
					"UNITS=Unitati\r" +
					"PIXELS=Pixeli\r" +
					"AXIS=Axa\r" +
					"AXIS ORIGIN=Originea Axei\r" +
					"ROTATION=Rotatie\r" +
					"CIRCLED=Rotunjit\r" +
					"3 DIMENSIONS=3 Dimensiuni\r" +
					"RADIUS=Raza\r" +
					"ANGLE INCREMENT=Increment Unghiular\r" +
					"RADIUS INCREMENT=Increment Radial\r" +
					"CLOSE CIRCLE=Cerc Inchis\r" +
					"PEN=Creion\r" +
					"CIRCLE=Cerc\r" +
					"LABELS=Etichete\r" +
					"VISIBLE=Visibil\r" +
					"ROTATED=Rotit\r" +
					"CLOCKWISE=Sens Orar\r" +
					"INSIDE=Inauntru\r" +
					"ROMAN=Roman\r" +
					"HOURS=Ore\r" +
					"MINUTES=Minute\r" +
					"SECONDS=Seconde\r" +
					"START VALUE=Valoare Initiala\r" +
					"END VALUE=Valorea Finala\r" +
					"TRANSPARENCY=Trasparenta\r" +
					"DRAW BEHIND=Diseneaza in spate\r" +
					"COLOR MODE=Mod Color\r" +
					"STEPS=Trepte\r" +
					"RANGE=Interval\r" +
					"PALETTE=Paleta\r" +
					"PALE=Palid\r" +
					"STRONG=Tare\r" +
					"GRID SIZE=Dimensiunea Grilei\r" +
					"X=X\r" +
					"Z=Z\r" +
					"DEPTH=Adincime\r" +
					"IRREGULAR=Neregulat\r" +
					"GRID=Grila\r" +
					"VALUE=Valoare\r" +
					"ALLOW DRAG=Permite tragerea\r" +
					"VERTICAL POSITION=Pozitie Verticala\r" +
					"PEN=Creion\r" +
					"LEVELS POSITION=Pozitia Nivelelor\r" +
					"LEVELS=Nivele\r" +
					"NUMBER=Numar\r" +
					"LEVEL=Nivel\r" +
					"AUTOMATIC=Automat\r" +
					"BOTH=Ambele\r" +
					"SNAP=Ajustare\r" +
					"FOLLOW MOUSE=Urmeaza mouseul\r" +
					"STACK=Stiva\r" +
					"HEIGHT 3D=Inaltimea 3D\r" +
					"LINE MODE=Modul Linie\r" +
					"STAIRS=Trepte\r" +
					"NONE=Niciunul\r" +
					"OVERLAP=Suprapunere\r" +
					"STACK=Stiva\r" +
					"STACK 100%=Stiva 100%\r" +
					"CLICKABLE=Clickabil\r" +
					"LABELS=Etichete\r" +
					"AVAILABLE=Disponibil\r" +
					"SELECTED=Selectat\r" +
					"DATASOURCE=Sursa de Date\r" +
					"GROUP BY=Grupat dupa\r" +
					"CALC=Calc\r" +
					"OF=de\r" +
					"SUM=Suma\r" +
					"COUNT=Numara\r" +
					"HIGH=Inalt\r" +
					"LOW=Baza\r" +
					"AVG=Medie\r" +
					"HOUR=Ora\r" +
					"DAY=Zi\r" +
					"WEEK=Saptamina\r" +
					"WEEKDAY=Zi din saptamina\r" +
					"MONTH=Luna\r" +
					"QUARTER=Patrime\r" +
					"YEAR=An\r" +
					"HOLE %=Gaura %\r" +
					"RESET POSITIONS=Reseteaza Pozitiile\r" +
					"MOUSE BUTTON=Butonul Mouseului\r" +
					"ENABLE DRAWING=Permite Desenarea\r" +
					"ENABLE SELECT=Permite Selectarea\r" +
					"ENHANCED=Imbunatatit\r" +
					"ERROR WIDTH=Latimea Eroare\r" +
					"WIDTH UNITS=Unitatile Latimii\r" +
					"PERCENT=Procent\r" +
					"PIXELS=Pixeli\r" +
					"LEFT AND RIGHT=Stinga si Dreapta\r" +
					"TOP AND BOTTOM=Virf si baza\r" +
					"BORDER=Margine\r" +
					"BORDER EDITOR=Editorul de Margini\r" +
					"DASH=Linie\r" +
					"DOT=Punct\r" +
					"DASH DOT=Linie Punct\r" +
					"DASH DOT DOT=Linie Punct Punct\r" +
					"CALCULATE EVERY=Calculeaza Fiecare\r" +
					"ALL POINTS=Toate Punctele\r" +
					"NUMBER OF POINTS=Numerul Puncte\r" +
					"RANGE OF VALUES=Intervalul de Valori\r" +
					"FIRST=Primul\r" +
					"CENTER=Centru\r" +
					"LAST=Ultimul\r" +
					"TEEPREVIEW EDITOR=Editorul TeePreviw\r" +
					"ALLOW MOVE=Permite Mutarea.\r" +
					"ALLOW RESIZE=Permite Redimensionarea.\r" +
					"DRAG IMAGE=Trage Imaginea\r" +
					"AS BITMAP=Ca Bitmap\r" +
					"SHOW IMAGE=Afiseaza Imaginea\r" +
					"MARGINS=Margini\r" +
					"SIZE=Marimea\r" +
					"3D %=3D %\r" +
					"ZOOM=Zoom\r" +
					"ROTATION=Rotatie\r" +
					"ELEVATION=Inaltime\r" +
					"100%=100%\r" +
					"HORIZ. OFFSET=Deplas. Orizontala\r" +
					"VERT. OFFSET=Deplas. Verticala\r" +
					"PERSPECTIVE=Prospectiva\r" +
					"ANGLE=Unghi\r" +
					"ORTHOGONAL=Ortogonal\r" +
					"ZOOM TEXT=Mareste Textul\r" +
					"SCALES=Scaleaza\r" +
					"TITLE=Titlu\r" +
					"TICKS=Marcaje\r" +
					"MINOR=Minori\r" +
					"MAXIMUM=Maximum\r" +
					"MINIMUM=Minimum\r" +
					"(MAX)=(max)\r" +
					"(MIN)=(min)\r" +
					"DESIRED INCREMENT=Incrementul Dorit\r" +
					"(INCREMENT)=(increment)\r" +
					"LOG BASE=Baza Logaritmica\r" +
					"LOGARITHMIC=Logaritmic\r" +
					"TITLE=Titlu\r" +
					"MIN. SEPARATION %=Distanta Min. %\r" +
					"MULTI-LINE=Multi-linie\r" +
					"LABEL ON AXIS=Eticheta pe Axa\r" +
					"ROUND FIRST=Rotunjeste Prima\r" +
					"MARK=Semn\r" +
					"LABELS FORMAT=Formatul Etichetelor\r" +
					"EXPONENTIAL=Exponential\r" +
					"DEFAULT ALIGNMENT=Aliniere Implicita\r" +
					"LEN=Lungime\r" +
					"AXIS=Axa\r" +
					"INNER=Intern\r" +
					"GRID=Grila\r" +
					"AT LABELS ONLY=Numai la Etichete\r" +
					"CENTERED=Centrat\r" +
					"COUNT=Numara\r" +
					"POSITION %=Pozitie %\r" +
					"START %=Pornire %\r" +
					"END %=Sfirsit %\r" +
					"OTHER SIDE=Alta Parte\r" +
					"AXES=Axa\r" +
					"BEHIND=In spate\r" +
					"CLIP POINTS=Puncte de taiere\r" +
					"PRINT PREVIEW=Previzualizare\r" +
					"MINIMUM PIXELS=Minimum de Pixeli\r" +
					"MOUSE BUTTON=Butonul Mouseului\r" +
					"ALLOW=Permite\r" +
					"ANIMATED=Animat\r" +
					"VERTICAL=Vertical\r" +
					"RIGHT=Dreapta\r" +
					"ALLOW SCROLL=Permite Derularea\r" +
					"TEEOPENGL EDITOR=Editorul TeeOpenGL\r" +
					"AMBIENT LIGHT=Lumina Ambianta\r" +
					"SHININESS=Stralucire\r" +
					"FONT 3D DEPTH=Adincimea caracterelor 3D\r" +
					"ACTIVE=Activ\r" +
					"FONT OUTLINES=Conturul Caracterelor\r" +
					"SMOOTH SHADING=Umbrire usoara\r" +
					"LIGHT=Lumina\r" +
					"Y=Y\r" +
					"INTENSITY=Intensitate\r" +
					"BEVEL=Tesitura\r" +
					"FRAME=Cadru\r" +
					"ROUND FRAME=Cadru Rotunjit\r" +
					"LOWERED=Micsorat\r" +
					"RAISED=Inaltat\r" +
					"POSITION=Pozitie\r" +
					"SYMBOLS=Simboluri\r" +
					"TEXT STYLE=Stilul Textului\r" +
					"LEGEND STYLE=Stilul Legendei\r" +
					"VERT. SPACING=Distantarea Vert.\r" +
					"AUTOMATIC=Automat\r" +
					"SERIES NAMES=Numele Seriilor\r" +
					"SERIES VALUES=Valorile Seriilor\r" +
					"LAST VALUES=Ultimele Valori\r" +
					"PLAIN=Clar\r" +
					"LEFT VALUE=Valorea din Stinga\r" +
					"RIGHT VALUE=Valore din Dreapta\r" +
					"LEFT PERCENT=Procentul Sting\r" +
					"RIGHT PERCENT=Procentul Drept\r" +
					"X VALUE=Valoarea X\r" +
					"VALUE=Valoare\r" +
					"PERCENT=Procent\r" +
					"X AND VALUE=X si Valoarea\r" +
					"X AND PERCENT=X si Procentul\r" +
					"CHECK BOXES=Caseta de control\r" +
					"DIVIDING LINES=Linii de Divizare\r" +
					"FONT SERIES COLOR=Coloarea Fontului pentru Serie\r" +
					"POSITION OFFSET %=Deplasare %\r" +
					"MARGIN=Margine\r" +
					"RESIZE CHART=Ridimensioneaza Graficul\r" +
					"WIDTH UNITS=Unitati de Latime\r" +
					"CONTINUOUS=Continuu\r" +
					"POINTS PER PAGE=Puncte per Pagina\r" +
					"SCALE LAST PAGE=Scaleaza Ultima Pagina\r" +
					"CURRENT PAGE LEGEND=Legenda Paginii Curente\r" +
					"PANEL EDITOR=Editorul Panoului\r" +
					"BACKGROUND=Fundal\r" +
					"BORDERS=Margini\r" +
					"BACK IMAGE=Imaginea din spate\r" +
					"STRETCH=Intindere\r" +
					"TILE=Aranjeaza\r" +
					"CENTER=Centru\r" +
					"BEVEL INNER=Tesitura Inauntru\r" +
					"LOWERED=Micsorat\r" +
					"RAISED=Ridicat\r" +
					"BEVEL OUTER=Tesitura Inafara\r" +
					"MARKS=Semne\r" +
					"DATA SOURCE=Sursa de Date\r" +
					"SORT=Ordoneaza\r" +
					"CURSOR=Cursor\r" +
					"SHOW IN LEGEND=Afiseaza in Legenda\r" +
					"FORMATS=Format\r" +
					"VALUES=Valori\r" +
					"PERCENTS=Procente\r" +
					"HORIZONTAL AXIS=Axa Orizontala\r" +
					"TOP AND BOTTOM=Virf si baza\r" +
					"DATETIME=Data/Ora\r" +
					"VERTICAL AXIS=Axa Verticala\r" +
					"LEFT=Stinga\r" +
					"RIGHT=Dreapta\r" +
					"LEFT AND RIGHT=Stinga si Dreapta\r" +
					"ASCENDING=Ascendent\r" +
					"DESCENDING=Descendent\r" +
					"DRAW EVERY=Disen. Fiecare\r" +
					"CLIPPED=Ascuns\r" +
					"ARROWS=Sageti\r" +
					"MULTI LINE=Multi-linie\r" +
					"ALL SERIES VISIBLE=Toate Seriile Vizibile\r" +
					"LABEL=Eticheta\r" +
					"LABEL AND PERCENT=Eticheta si procent\r" +
					"LABEL AND VALUE=Eticheta si Valoare\r" +
					"PERCENT TOTAL=Procent Total\r" +
					"LABEL AND PERCENT TOTAL=Eticheta si Percent Total\r" +
					"X VALUE=Valoare X\r" +
					"X AND Y VALUES=Valori X si Y\r" +
					"MANUAL=Manual\r" +
					"RANDOM=Aleator\r" +
					"FUNCTION=Functie\r" +
					"NEW=Nou\r" +
					"EDIT=Edit\r" +
					"DELETE=Sterge\r" +
					"PERSISTENT=Persistent\r" +
					"ADJUST FRAME=Ajusteaza Cadrul\r" +
					"SUBTITLE=Subtitlu\r" +
					"SUBFOOT=Sub nota de subsol\r" +
					"FOOT=Nota de Subsol\r" +
					"DELETE=Sterge\r" +
					"VISIBLE WALLS=Pereti Visibili\r" +
					"BACK=Inapoi\r" +
					"DIF. LIMIT=Limita Dif.\r" +
					"ABOVE=Deasupra\r" +
					"WITHIN=Cuprins in\r" +
					"BELOW=Dedesubt\r" +
					"CONNECTING LINES=Linii de Conectare\r" +
					"SERIES=Serie\r" +
					"PALE=Palid\r" +
					"STRONG=Tare\r" +
					"HIGH=Virf\r" +
					"LOW=Baza\r" +
					"BROWSE=Rasfoieste\r" +
					"TILED=Aliniat\r" +
					"INFLATE MARGINS=Umfla Marginile\r" +
					"ROUND=Rotunjit\r" +
					"SQUARE=Patrat\r" +
					"FLAT=Plan\r" +
					"DOWN TRIANGLE=Triunghi in jos\r" +
					"SMALL DOT=Punct Mic\r" +
					"GLOBAL=Global\r" +
					"SHAPES=Forme\r" +
					"BRUSH=Pensula\r" +
					"BORDER=Margine\r" +
					"COLOR=Culoare\r" +
					"DELAY=Intirziere\r" +
					"MSEC.=msec.\r" +
					"MOUSE ACTION=Actiunea Mouseului\r" +
					"MOVE=Misca\r" +
					"CLICK=Clic\r" +
					"BRUSH=Pensula\r" +
					"DRAW LINE=Deseneaza Linie\r" +
					"BORDER EDITOR=Editorul de Margine\r" +
					"DASH=Linie\r" +
					"DOT=Punct\r" +
					"DASH DOT=Linie Punct\r" +
					"DASH DOT DOT=Linie Punct Punct\r" +
					"EXPLODE BIGGEST=Separa Partile\r" +
					"TOTAL ANGLE=Anghiul Total\r" +
					"GROUP SLICES=Gruparea partilor\r" +
					"BELOW %=Mai mic decit %\r" +
					"BELOW VALUE=Mai Mic Decit Valoarea\r" +
					"OTHER=Altele\r" +
					"PATTERNS=Tipare\r" +
					"CLOSE CIRCLE=Cerc Inchis\r" +
					"VISIBLE=Visibil\r" +
					"CLOCKWISE=In Sens Orar\r" +
					"SIZE %=Dimen. %\r" +
					"SERIES DATASOURCE TEXT EDITOR=Mod Text Editor Pentru Sursa Seriei\r" +
					"FIELDS=Cimpuri\r" +
					"NUMBER OF HEADER LINES=Numarul Liniilor de Antet\r" +
					"SEPARATOR=Separator\r" +
					"COMMA=Virgula\r" +
					"SPACE=Spatiu\r" +
					"TAB=Tabulator\r" +
					"FILE=Fisier\r" +
					"WEB URL=Web URL\r" +
					"LOAD=Incarca\r" +
					"C LABELS=Etichete C\r" +
					"R LABELS=Etichete R\r" +
					"C PEN=Creion C\r" +
					"R PEN=Creion R\r" +
					"STACK GROUP=Grup Stiva\r" +
					"USE ORIGIN=Foloseste Originea\r" +
					"MULTIPLE BAR=Bare Multiple\r" +
					"SIDE=Parte\r" +
					"STACKED 100%=Stiva 100%\r" +
					"SIDE ALL=Toate Partile\r" +
					"BRUSH=Pensula\r" +
					"DRAWING MODE=Modul de Desenare\r" +
					"SOLID=Solid\r" +
					"WIREFRAME=Cadru de Sirma\r" +
					"DOTFRAME=Cadru de Puncte\r" +
					"SMOOTH PALETTE=Paleta Lina\r" +
					"SIDE BRUSH=Modelor Lateral\r" +
					"ABOUT TEECHART PRO V7.0=Despre TeeChart Pro v7.0\r" +
					"ALL RIGHTS RESERVED.=Toate drepturile rezervate\r" +
					"VISIT OUR WEB SITE !=Viziteaza siteul nostru!\r" +
					"TEECHART WIZARD=Asistentul TeeChart\r" +
					"SELECT A CHART STYLE=Selecteaza un tip de grafic\r" +
					"DATABASE CHART=Grafic pentru baze de date\r" +
					"NON DATABASE CHART=Grafic fara baza de date\r" +
					"SELECT A DATABASE TABLE=Selecteaza un tabel din baza de date\r" +
					"ALIAS=Alias\r" +
					"TABLE=Tabel\r" +
					"SOURCE=Sursa\r" +
					"BORLAND DATABASE ENGINE=Borland Database Engine\r" +
					"MICROSOFT ADO=Microsoft ADO\r" +
					"SELECT THE DESIRED FIELDS TO CHART=Selecteaza cimpurile dorite pentru grafic\r" +
					"SELECT A TEXT LABELS FIELD=Selecteaza o eticheta de tip text\r" +
					"CHOOSE THE DESIRED CHART TYPE=Alege tipul de grafic dorit\r" +
					"2D=2D\r" +
					"CHART PREVIEW=Previzualizeaza graficul\r" +
					"SHOW LEGEND=Vizualizeaza legenda\r" +
					"SHOW MARKS=Vizualizeaza Notele\r" +
					"< BACK=< Inapoi\r" +
					"SELECT A CHART STYLE=Selecteaza un tip de grafic\r" +
					"NON DATABASE CHART=Grafic fara baze de date\r" +
					"SELECT A DATABASE TABLE=Selecteaza un tabel din baza de date\r" +
					"BORLAND DATABASE ENGINE=Borland Database Engine\r" +
					"SELECT THE DESIRED FIELDS TO CHART=Selecteaza cimpurile dorite pentru grafic\r" +
					"SELECT A TEXT LABELS FIELD=Selecteaza o eticheta de tip text\r" +
					"EXPORT CHART=Exporta Graficul\r" +
					"PICTURE=Imagine\r" +
					"NATIVE=TeeFile\r" +
					"KEEP ASPECT RATIO=Pastraza proportiile originale\r" +
					"INCLUDE SERIES DATA=Include datele din Serie\r" +
					"FILE SIZE=Dimensiunea Fisierului\r" +
					"DELIMITER=Delimitator\r" +
					"XML=XML\r" +
					"HTML TABLE=Tabel HTML\r" +
					"EXCEL=Excel\r" +
					"TAB=Tab\r" +
					"COLON=Coloana\r" +
					"INCLUDE=Include\r" +
					"POINT LABELS=Etichetele Punctelor\r" +
					"POINT INDEX=Indexul Punctelor\r" +
					"HEADER=Antet\r" +
					"COPY=Copiaza\r" +
					"SAVE=Salveaza\r" +
					"SEND=Trimite\r" +
					"INCLUDE SERIES DATA=Include datele din Serie\r" +
					"FUNCTIONS=Functii\r" +
					"ADD=Suma\r" +
					"ADX=ADX\r" +
					"AVERAGE=Media\r" +
					"BOLLINGER=Bollinger\r" +
					"COPY=Copiaza\r" +
					"DIVIDE=Imparte\r" +
					"EXP. AVERAGE=Media Exp.\r" +
					"EXP.MOV.AVRG.=Media Mobila Exp.\r" +
					"HIGH=Virf\r" +
					"LOW=Baza\r" +
					"MACD=MACD\r" +
					"MOMENTUM=Moment\r" +
					"MOMENTUM DIV=Moment Div\r" +
					"MOVING AVRG.=Media Mobila\r" +
					"MULTIPLY=Multiplica\r" +
					"R.S.I.=R.S.I.\r" +
					"ROOT MEAN SQ.=Radacina medie patratica\r" +
					"STD.DEVIATION=Devierea Standard\r" +
					"STOCHASTIC=Stocastic\r" +
					"SUBTRACT=Scadere\r" +
					"APPLY=Aplica\r" +
					"SOURCE SERIES=Serie Sursa\r" +
					"TEECHART GALLERY=Galeria TeeChart\r" +
					"FUNCTIONS=Functii\r" +
					"DITHER=Corectie\r" +
					"REDUCTION=Reducere\r" +
					"COMPRESSION=Compresie\r" +
					"LZW=LZW\r" +
					"RLE=RLE\r" +
					"NEAREST=Apropiat\r" +
					"FLOYD STEINBERG=Floyd Steinberg\r" +
					"STUCKI=Stucki\r" +
					"SIERRA=Sierra\r" +
					"JAJUNI=JaJuNI\r" +
					"STEVE ARCHE=Steve Arche\r" +
					"BURKES=Burkes\r" +
					"WINDOWS 20=Windows 20\r" +
					"WINDOWS 256=Windows 256\r" +
					"WINDOWS GRAY=Windows Gray\r" +
					"MONOCHROME=Monocromatic\r" +
					"GRAY SCALE=Tonuri de gri\r" +
					"NETSCAPE=Netscape\r" +
					"QUANTIZE=Quantize\r" +
					"QUANTIZE 256=Quantize 256\r" +
					"% QUALITY=% Calitate\r" +
					"GRAY SCALE=Tonuri de gri\r" +
					"PERFORMANCE=Performanta\r" +
					"QUALITY=Calitate\r" +
					"SPEED=Viteza\r" +
					"COMPRESSION LEVEL=Nivel de compresie\r" +
					"CHART TOOLS GALLERY=Galeria de instrumente pentru grafice\r" +
					"ANNOTATION=Adnotare\r" +
					"AXIS ARROWS=Sagetile axelor\r" +
					"COLOR BAND=Banda de culori\r" +
					"COLOR LINE=Linie de culori\r" +
					"CURSOR=Cursor\r" +
					"DRAG MARKS=Marcaje de tragere\r" +
					"DRAW LINE=Deseneaza linia\r" +
					"IMAGE=Imagine\r" +
					"MARK TIPS=Note ajutatoare\r" +
					"NEAREST POINT=Cel mai apropiat punct\r" +
					"ROTATE=Roteste\r" +
					"CHART TOOLS GALLERY=Galeria de instrumente Grafice\r" +
					"BRUSH=Pensula\r" +
					"DRAWING MODE=Modul de desenare\r" +
					"WIREFRAME=cadru de sirma\r" +
					"SMOOTH PALETTE=Paleta lina\r" +
					"SIDE BRUSH=Model lateral\r" +
					"YES=Da\r" +
					"VISIT OUR WEB SITE !=Viziteaza site-ul nostru!\r" +
					"SHOW PAGE NUMBER=Afiseaza numarul paginii\r" +
					"PAGE NUMBER=Numarul paginii\r" +
					"PAGE %D OF %D=Pag. %d din %d\r" +
					"TEECHART LANGUAGES=Limbi de afisare a TeeChart\r" +
					"CHOOSE A LANGUAGE=Alege o limba\r" +
					"SELECT ALL=Selecteaza-le pe toate\r" +
					"DRAW ALL=Deseneaza-le pe toate\r" +
					"TEXT FILE=Fisier text\r" +
					"IMAG. SYMBOL=Simbol Imag.\r" +
					"DRAG REPAINT=Drag repaint\r" +
					"NO LIMIT DRAG=Misca fara limite";
			}
		}

		/// <summary>
		/// Switches the library to Romanian. It first makes sure the list exists, then publishes
		/// it, then sets the message fields; both steps of the switch can be repeated, and each
		/// repeat reuses the same list.
		/// </summary>
		public static void TeeSetRomanian()
		{
			// Must run before the next line; otherwise TeeConst.TeeLanguage would receive null on
			// the first call.
			TeeCreateRomanian();
			// Stores a reference to the shared list rather than a copy, so any later change to the
			// list is also seen through TeeConst.TeeLanguage.
			TeeConst.Units.TeeConst.TeeLanguage = TeeRomanianLanguage;
			// The message fields are set last. The three file messages read TeeMsg_TeeExtension
			// now, so they pick up the extension as it is at this call.
			TeeRomanianConstants();
		}

		/// <summary>
		/// Releases the shared list and leaves the field empty. Only this field is cleared; the
		/// reference that TeeSetRomanian stored in TeeConst.TeeLanguage is left as it is.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes its argument by ref as object, and C# requires a ref argument to
			// have exactly the parameter's type, so the list goes through an object local.
			object temp = TeeRomanianLanguage;
			// FreeAndNil frees the list and clears the local, so the value written back below is
			// null.
			SysUtils.FreeAndNil(ref temp);
			// Writes the cleared reference back into the field; casting null to TStringList gives
			// null, so TeeCreateRomanian will build a new list on its next call.
			TeeRomanianLanguage = (TStringList)temp;
		}
		#endregion
		/// <summary>
		/// Prepares the class before its first use. It empties the list field and makes the runtime
		/// run the class constructors of the units that the methods above read and write. It then
		/// passes Finalization on and calls Initialization, in that order.
		/// </summary>
		static TeeRomanian()
		{
			// Asks the runtime for this type's own class constructor. The runtime runs a class
			// constructor at most once per type, so this request does not start the constructor
			// that is already running.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeRomanian).TypeHandle);
			// Sets the field to null explicitly, so TeeCreateRomanian's null check builds the list
			// on its first call.
			TeeRomanianLanguage = null;
			// Makes these units' static setup finish now. TeeConst and TeeProCo then hold their
			// initial values before TeeRomanianConstants overwrites them, and their class
			// constructors cannot run later over the Romanian text.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			// Wraps Finalization in a _FinalizeHandler delegate and passes it to
			// __na72c6c8fc57917a5275fac75 of Borland.Delphi.Units.System; nothing in this class
			// calls Finalization directly.
			global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
			// Runs last, after every dependent class constructor above has been forced to run.
			Initialization();
		}
		/// <summary>
		/// Has an empty body, so the call from the class constructor has no effect; any setup added
		/// here runs after the dependencies above are ready.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}

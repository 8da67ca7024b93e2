/*
 * Switches the charting library's user-interface text to the translation this class carries.
 * TeeSetCzech first calls TeeCreateCzech, which builds a shared TStringList of KEY=text lines at
 * most once. It then publishes that list through TeeConst.TeeLanguage and calls TeeCzechConstants,
 * which overwrites message fields in the TeeConst and TeeProCo units. The static constructor
 * forces those units' class constructors to run and registers Finalization, which frees the list
 * and sets the field back to null. The list is the one piece of state the class owns; the message
 * fields it writes are global and keep their new values until other code assigns them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;

using Borland.Delphi;
using Borland;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeConst.Units;
using TeeProCo.Units;

namespace TeeCzech.Units
{
	/// <summary>
	/// All members are static, so the class is used only through its type name. TeeSetCzech applies
	/// the whole translation. TeeCreateCzech alone only builds the lookup list, and
	/// TeeCzechConstants alone only rewrites the message fields, so calling either one by itself
	/// leaves the other half unapplied.
	/// </summary>
	public sealed class TeeCzech
	{

		/// <summary>
		/// Shared list of KEY=translation lines that TeeSetCzech publishes as TeeConst.TeeLanguage.
		/// It is null from class construction until TeeCreateCzech runs, and null again after
		/// Finalization frees it. TeeCreateCzech tests it against null to decide whether to build
		/// it, so resetting it to null is what lets a later call rebuild it.
		/// </summary>
		public static Borland.Vcl.TStringList TeeCzechLanguage;

		/// <summary>
		/// Runs once, before the first use of any TeeCzech member, and its order matters: the field
		/// is cleared, dependent units' class constructors are forced, the finalization delegate is
		/// registered, and only then does initialization() run. The first RunClassConstructor call
		/// names this type itself; because its constructor is already running, the runtime returns
		/// without running it a second time.
		/// </summary>
		static TeeCzech()
		{
			// Set the class constructor initialization flag.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeCzech).TypeHandle);
			// Class Variables
			TeeCzechLanguage= null;
      // Reference required units.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      // Forces the Classes unit's class constructor now, so its static setup is complete before
      // any method of this class runs.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      // SysUtils supplies FreeAndNil, which Finalization calls; running its class constructor here
      // means it is initialised before that call can happen.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      // A C# class constructor runs at most once. Forcing TeeConst's constructor here therefore
      // means its static setup has already finished before TeeCzechConstants writes into its
      // fields, and that setup cannot run later on top of the translated values.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
      // Same guarantee for TeeProCo, the second unit whose fields TeeCzechConstants assigns.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
			// Setup finalization procedure
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      // initialization() has an empty body, so this call changes nothing. It runs last, after the
      // finalization delegate has been registered.
      initialization();
		}

		/// <summary>
		/// Writes translated text into public static message fields of TeeConst and TeeProCo, one
		/// plain assignment per field, with no branches. The only field it reads is
		/// TeeMsg_TeeExtension, and it never writes that field, so running it twice gives the same
		/// result. It does not touch TeeCzechLanguage, which is why TeeSetCzech pairs it with
		/// TeeCreateCzech. Nothing here saves the previous texts, so the old values cannot be
		/// restored from this class.
		/// </summary>
		internal static void TeeCzechConstants()
		{
			TeeConst.Units.TeeConst.TeeMsg_Copyright="© 1995-2009 by Sample Author";
			// Validation messages such as this one contain no specifiers, so their text can change
			// freely. Texts that contain %s or %d must keep the same specifiers in the same order,
			// because the values supplied when the text is formatted are matched to them by
			// position.
			TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue="První hodnota legendy musí být > 0";
			TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth="Šíøka barvy legendy musí být > 0%";
			TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource="Není ParentChart pro ovìøení DataSource";
			// One %s: when the text is formatted with a single string argument, that string
			// appears where %s stands and the rest of the text is copied unchanged.
			TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource="Není platný DataSource: %s";
			TeeConst.Units.TeeConst.TeeMsg_FillSample="FillSampleValues NumValues musí být > 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime="Osa datum/èas nemùže být logaritmická";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive="Hodnoty minimum a maximum logaritmické osy by mìly být >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep="Procentní odstup popisù musí být vìtší než 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg="Pøírùstek osy musí být >= 0";
			TeeConst.Units.TeeConst.TeeMsg_AxisMinMax="Minimální hodnota osy musí být <= maximální";
			TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin="Maximální hodnota osy musí být >= minimální";
			TeeConst.Units.TeeConst.TeeMsg_AxisLogBase="Základ logaritmické osy by mìl být >= 2";
			TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage="MaxPointsPerPage musí být >= 0";
			// Two %d specifiers, each taking an integer in order: formatting with 0 and 100 puts 0
			// in the first place and 100 in the second. Replacing either with %s, or dropping one,
			// would no longer match two integer arguments, and Delphi's Format raises an exception
			// on such a mismatch.
			TeeConst.Units.TeeConst.TeeMsg_3dPercent="Procenta efektu 3D musí být mezi %d a %d";
			TeeConst.Units.TeeConst.TeeMsg_CircularSeries="Závislost kruhové série není možná";
			TeeConst.Units.TeeConst.TeeMsg_WarningHiColor="Pro lepší vzhled je požadováno 16 tisíc nebo více barev";
			// Takes two strings, placed on one line with the word between them. The next field
			// uses the same pattern but puts a carriage return after the first %s, so the second
			// value starts on a new line.
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf="%s z %s";
			TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2="%s\rz %s";
			// Numeric pattern in FormatFloat digit notation: 0 forces a digit, # shows a digit
			// only when it is needed, and the space and percent sign after the digits are copied.
			// For 12.5 the digit part is 12.5; for 3 it is 3, because the optional decimals are
			// dropped.
			TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat="##0.## %";
			// Groups thousands, shows up to three decimals and always at least one integer digit:
			// 1234.5 gives 1,234.5 and 0.25 gives 0.25. The separator characters come from the
			// locale settings in force when the value is formatted.
			TeeConst.Units.TeeConst.TeeMsg_DefValueFormat="#,##0.###";
			// The quoted x10 is copied literally and E+0 writes the exponent with its sign, so the
			// one-decimal mantissa from #.0 is followed by that text and a signed power.
			TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat="#.0 \"x10\" E+0";
			TeeConst.Units.TeeConst.TeeMsg_AxisTitle="Název osy";
			TeeConst.Units.TeeConst.TeeMsg_AxisLabels="Popisy osy";
			TeeConst.Units.TeeConst.TeeMsg_RefreshInterval="Interval obnovení musí být mezi 0 a 60";
			TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf="Series.ParentChart není sám!";
			// Gallery captions from here on are plain labels, with no format specifiers and no
			// accelerator markers.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLine="Èára";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPoint="Bod";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArea="Prostor";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBar="Sloupec";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar="Horiz. sloupec";
			TeeConst.Units.TeeConst.TeeMsg_Stack="Vrstva";
			TeeConst.Units.TeeConst.TeeMsg_GalleryPie="Koláè";
			TeeConst.Units.TeeConst.TeeMsg_GalleryCircled="Kruhový";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine="Rychlá èára";
			TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine="Horiz. èára";
			// Eight sample labels, PieSample1 to PieSample8, are set in number order. Each is a
			// separate field, so none depends on another being set first.
			TeeConst.Units.TeeConst.TeeMsg_PieSample1="Auta";
			TeeConst.Units.TeeConst.TeeMsg_PieSample2="Telefony";
			TeeConst.Units.TeeConst.TeeMsg_PieSample3="Tabulky";
			TeeConst.Units.TeeConst.TeeMsg_PieSample4="Monitory";
			TeeConst.Units.TeeConst.TeeMsg_PieSample5="Lampy";
			TeeConst.Units.TeeConst.TeeMsg_PieSample6="Klávesnice";
			TeeConst.Units.TeeConst.TeeMsg_PieSample7="Kola";
			TeeConst.Units.TeeConst.TeeMsg_PieSample8="Židle";
			// Holds a font face name, not display text, so it stays a face name rather than a
			// translation. TeeMsg_DefaultFontName further down holds the same kind of value.
			TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont="Courier New";
			// %s receives the name of whatever is being edited, placed after the translated word.
			TeeConst.Units.TeeConst.TeeMsg_Editing="Editace %s";
			TeeConst.Units.TeeConst.TeeMsg_GalleryStandard="Standardní";
			TeeConst.Units.TeeConst.TeeMsg_GalleryExtended="Rozšíøené";
			TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions="Funkce";
			// In a VCL caption an ampersand marks the next letter as the keyboard accelerator and
			// is not itself shown; && would show a literal ampersand. Here Z is the accelerator.
			// Captions that appear in the same menu need different accelerator letters to be
			// reachable separately.
			TeeConst.Units.TeeConst.TeeMsg_EditChart="&Zmìnit graf...";
			TeeConst.Units.TeeConst.TeeMsg_PrintPreview="&Náhled tisku...";
			TeeConst.Units.TeeConst.TeeMsg_ExportChart="E&xportovat grafu...";
			TeeConst.Units.TeeConst.TeeMsg_CustomAxes="Upravit osy...";
			// Two %s specifiers: the first receives one string and the second another, in the
			// order supplied at the call. The next message takes only one.
			TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass="%s: Neplatná tøída editoru: %s";
			TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass="%s: nemá dialogové okno editoru";
			TeeConst.Units.TeeConst.TeeMsg_GalleryArrow="Šipka";
			TeeConst.Units.TeeConst.TeeMsg_ExpFinish="&Dokonèit";
			TeeConst.Units.TeeConst.TeeMsg_ExpNext="&Další >";
			TeeConst.Units.TeeConst.TeeMsg_GalleryGantt="Schody";
			// Ten Gantt sample labels follow, numbered 1 to 10, each set independently.
			TeeConst.Units.TeeConst.TeeMsg_GanttSample1="Návrh";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample2="Modelování";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample3="Vývoj";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample4="Prodej";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample5="Marketing";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample6="Testování";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample7="Výroba";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample8="Ladìní";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample9="Nová verze";
			TeeConst.Units.TeeConst.TeeMsg_GanttSample10="Bankovnictví";
			TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle="Zmìnit nadpis série";
			TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle="Nadpis nové série:";
			TeeConst.Units.TeeConst.TeeMsg_DateTime="Datum a èas";
			TeeConst.Units.TeeConst.TeeMsg_TopAxis="Horní osa";
			TeeConst.Units.TeeConst.TeeMsg_BottomAxis="Spodní osa";
			TeeConst.Units.TeeConst.TeeMsg_LeftAxis="Levá osa";
			TeeConst.Units.TeeConst.TeeMsg_RightAxis="Pravá osa";
			// The space before the question mark is part of the value. For the name Series1, the
			// result ends with Series1, a space and the question mark.
			TeeConst.Units.TeeConst.TeeMsg_SureToDelete="Vymazat %s ?";
			// The ampersand sits inside a word here, so the letter after it, not the first letter,
			// becomes the accelerator.
			TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat="For&mát data a èasu:";
			TeeConst.Units.TeeConst.TeeMsg_Default="Výchozí";
			TeeConst.Units.TeeConst.TeeMsg_ValuesFormat="For&mát hodnot:";
			TeeConst.Units.TeeConst.TeeMsg_Maximum="Maximum";
			TeeConst.Units.TeeConst.TeeMsg_Minimum="Minimum";
			TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement="Požadovaný pøírùstek %s";
			TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue="Neplatná hodnota. Dùvod: %s";
			TeeConst.Units.TeeConst.TeeMsg_EnterDateTime="Vložte [poèet dní] [hh:nn:ss]";
			TeeConst.Units.TeeConst.TeeMsg_SureToApply="Provést zmìny?";
			TeeConst.Units.TeeConst.TeeMsg_SelectedSeries="(vybraná série)";
			TeeConst.Units.TeeConst.TeeMsg_RefreshData="&Obnovit data";
			// Digit strings rather than phrases; they are assigned as text, unchanged by
			// translation.
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize="8";
			TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize="414";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAdd="Souèet";
			TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract="Rozdíl";
			TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply="Násobení";
			TeeConst.Units.TeeConst.TeeMsg_FunctionDivide="Dìlení";
			TeeConst.Units.TeeConst.TeeMsg_FunctionHigh="Nejvyšší";
			TeeConst.Units.TeeConst.TeeMsg_FunctionLow="Nejnižší";
			TeeConst.Units.TeeConst.TeeMsg_FunctionAverage="Prùmìr";
			TeeConst.Units.TeeConst.TeeMsg_GalleryShape="Tvar";
			TeeConst.Units.TeeConst.TeeMsg_GalleryBubble="Bublina";
			TeeConst.Units.TeeConst.TeeMsg_FunctionNone="Kopie";
			TeeConst.Units.TeeConst.TeeMsg_None="(žádný)";
			// The braces are part of these two values and stay around the translated words.
			TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations="{ Privátní deklarace }";
			TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations="{ Veøejné deklarace }";
			TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
			TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Velikost ukazatele musí být vìtší než nula";
			TeeConst.Units.TeeConst.TeeMsg_About="&O TeeChart...";
			// These three fields have no TeeMsg_ prefix, but they are assigned the same way as the
			// rest.
			TeeConst.Units.TeeConst.tcAdditional="Další";
			TeeConst.Units.TeeConst.tcDControls="Datové prvky";
			TeeConst.Units.TeeConst.tcQReport="QReport";
			TeeConst.Units.TeeConst.TeeMsg_DataSet="Dataset";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSet="&Dataset:";
			TeeConst.Units.TeeConst.TeeMsg_SingleRecord="Jeden záznam";
			TeeConst.Units.TeeConst.TeeMsg_AskDataSource="&Datový zdroj:";
			TeeConst.Units.TeeConst.TeeMsg_Summary="Souhrn";
			TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod="Perioda funkce by mìla být >= 0";
			TeeConst.Units.TeeConst.TeeMsg_WizardTab="Obchodní";
			TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard="Prùvodce TeeChart";
			TeeConst.Units.TeeConst.TeeMsg_ClearImage="V&ymazat";
			TeeConst.Units.TeeConst.TeeMsg_BrowseImage="P&rocházet...";
			TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose="Jste si jistý, že chcete zavøít prùvodce TeeChart?";
			TeeConst.Units.TeeConst.TeeMsg_FieldNotFound="Pole %s neexistuje";
			TeeConst.Units.TeeConst.TeeMsg_DepthAxis="Hloubka osy";
			TeeConst.Units.TeeConst.TeeMsg_PieOther="Ostatní";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1="abc";
			TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2="123";
			TeeConst.Units.TeeConst.TeeMsg_ValuesX="X";
			TeeConst.Units.TeeConst.TeeMsg_ValuesY="Y";
			TeeConst.Units.TeeConst.TeeMsg_ValuesPie="Koláè";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBar="Sloupec";
			TeeConst.Units.TeeConst.TeeMsg_ValuesAngle="Úhel";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart="Poèátek";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd="Konec";
			TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask="Další úloha";
			TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius="Polomìr";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX="KonecX";
			TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY="KonecY";
			TeeConst.Units.TeeConst.TeeMsg_Legend="Legenda";
			TeeConst.Units.TeeConst.TeeMsg_Title="Nadpis";
			TeeConst.Units.TeeConst.TeeMsg_Foot="Pata";
			TeeConst.Units.TeeConst.TeeMsg_Period="Perioda";
			// This line targets TeeProCo while its neighbours target TeeConst. Each line names its
			// unit in full, so moving a line does not change which field it sets.
			// TeeMsg_PeriodRange is assigned again further down; because the method runs top to
			// bottom, the later text is the one left in the field.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange="Rozsah periody";
			// %s takes the name of the quantity being calculated; the colon after it is part of
			// the label.
			TeeConst.Units.TeeConst.TeeMsg_CalcPeriod="Poèítat %s každých:";
			TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen="Malé teèky";
			// TeeMsg_TeeExtension is read at the moment this runs, and its value is fixed into the
			// result. If the extension is tee, the message ends in *.tee; a later change of the
			// extension reaches these three messages only if TeeCzechConstants runs again. A null
			// extension is treated as empty by C# string concatenation, which leaves the text
			// ending in *.
			TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile="Neplatný graf v souboru *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat="Špatný formát souboru *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile="Prázdný soubor *."+TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName="Osy grafu";
			TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc="Vlastnosti a události os grafu";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName="Stìny grafu";
			TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc="Vlastnosti a události stìn grafu";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName="Nadpisy grafu";
			TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc="Vlastnosti a události nadpisù grafu";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName="Graf 3D";
			TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc="Vlastnosti a události grafu 3D";
			TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor="Uživatelský ";
			TeeConst.Units.TeeConst.TeeMsg_Series="Skupiny";
			TeeConst.Units.TeeConst.TeeMsg_SeriesList="Skupiny...";
			// Two %d integers in order: page 2 of 5 is formatted from 2, then 5.
			TeeConst.Units.TeeConst.TeeMsg_PageOfPages="Strana %d z %d";
			// One %d for the byte count, followed by the translated unit word.
			TeeConst.Units.TeeConst.TeeMsg_FileSize="%d bajtù";
			TeeConst.Units.TeeConst.TeeMsg_First="První";
			TeeConst.Units.TeeConst.TeeMsg_Prior="Pøedchozí";
			TeeConst.Units.TeeConst.TeeMsg_Next="Následující";
			TeeConst.Units.TeeConst.TeeMsg_Last="Poslední";
			TeeConst.Units.TeeConst.TeeMsg_Insert="Vložit";
			TeeConst.Units.TeeConst.TeeMsg_Delete="Vymazat";
			// TeeMsg_Edit is set here and again further down with the same literal, so the second
			// assignment leaves the field's value unchanged.
			TeeProCo.Units.TeeProCo.TeeMsg_Edit="Zmìnit";
			TeeConst.Units.TeeConst.TeeMsg_Post="Uložit";
			TeeConst.Units.TeeConst.TeeMsg_Cancel="Storno";
			TeeConst.Units.TeeConst.TeeMsg_All="(vše)";
			TeeConst.Units.TeeConst.TeeMsg_Index="Index";
			TeeConst.Units.TeeConst.TeeMsg_Text="Text";
			TeeConst.Units.TeeConst.TeeMsg_AsBMP="jako &bitmapa";
			// Dialog filter strings are description|pattern pairs separated by the bar character.
			// Only the description is translated; the pattern after the bar stays as written,
			// because it is matched against file names.
			TeeConst.Units.TeeConst.TeeMsg_BMPFilter="Bitmapy (*.bmp)|*.bmp";
			TeeConst.Units.TeeConst.TeeMsg_AsEMF="jako &metasoubor";
			// Two pairs in one filter, laid out as description|pattern|description|pattern, which
			// gives two choices in a file dialog. An odd number of parts would pair descriptions
			// with the wrong patterns.
			TeeConst.Units.TeeConst.TeeMsg_EMFFilter="Rozšíøené metasoubory (*.emf)|*.emf|Metasoubory (*.wmf)|*.wmf";
			TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet="Vlastnost panelu nemá nastaven formát exportu";
			TeeConst.Units.TeeConst.TeeMsg_Normal="Normální";
			TeeConst.Units.TeeConst.TeeMsg_NoBorder="Bez okrajù";
			TeeConst.Units.TeeConst.TeeMsg_Dotted="Teèkovaný";
			TeeConst.Units.TeeConst.TeeMsg_Colors="Barvy";
			TeeConst.Units.TeeConst.TeeMsg_Filled="Vyplnìný";
			TeeConst.Units.TeeConst.TeeMsg_Marks="Znaèky";
			TeeConst.Units.TeeConst.TeeMsg_Stairs="Schody";
			TeeConst.Units.TeeConst.TeeMsg_Points="Body";
			TeeConst.Units.TeeConst.TeeMsg_Height="Výška";
			TeeConst.Units.TeeConst.TeeMsg_Hollow="Dutina";
			TeeConst.Units.TeeConst.TeeMsg_Point2D="Bod 2D";
			TeeConst.Units.TeeConst.TeeMsg_Triangle="Trojúhelník";
			TeeConst.Units.TeeConst.TeeMsg_Star="Hvìzda";
			TeeConst.Units.TeeConst.TeeMsg_Circle="Kruh";
			TeeConst.Units.TeeConst.TeeMsg_DownTri="Spodní trojúhelník";
			TeeConst.Units.TeeConst.TeeMsg_Cross="Køíž";
			TeeConst.Units.TeeConst.TeeMsg_Diamond="Diamant";
			TeeConst.Units.TeeConst.TeeMsg_NoLines="Bez èar";
			TeeConst.Units.TeeConst.TeeMsg_Stack100="Stack 100%";
			TeeConst.Units.TeeConst.TeeMsg_Pyramid="Pyramida";
			TeeConst.Units.TeeConst.TeeMsg_Ellipse="Elipsa";
			TeeConst.Units.TeeConst.TeeMsg_InvPyramid="Inv. pyramida";
			TeeConst.Units.TeeConst.TeeMsg_Sides="Strany";
			TeeConst.Units.TeeConst.TeeMsg_SideAll="Všechny strany";
			TeeConst.Units.TeeConst.TeeMsg_Patterns="Výplnì";
			TeeConst.Units.TeeConst.TeeMsg_Exploded="Vysunutý";
			TeeConst.Units.TeeConst.TeeMsg_Shadow="Stín";
			TeeConst.Units.TeeConst.TeeMsg_SemiPie="Polovièní koláè";
			TeeConst.Units.TeeConst.TeeMsg_Rectangle="Obdélník";
			TeeConst.Units.TeeConst.TeeMsg_VertLine="Vert. èára";
			TeeConst.Units.TeeConst.TeeMsg_HorizLine="Horiz. 48ra";
			TeeConst.Units.TeeConst.TeeMsg_Line="Èára";
			TeeConst.Units.TeeConst.TeeMsg_Cube="Krychle";
			TeeConst.Units.TeeConst.TeeMsg_DiagCross="Diag. køíž";
			TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath="Nemohu najít adresáø doèasných souborù";
			TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart="Nemohu vytvoøit doèasný soubor";
			// %d receives an integer error code from the mail call.
			TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart="Nemohu odeslat e-mailem TeeChart. Chyba MAPI: %d";
			// Two %d integers, taken in the order supplied; the first appears before the
			// parentheses and the second inside them.
			TeeConst.Units.TeeConst.TeeMsg_SeriesDelete="Vymazání série: ValueIndex %d mimo rozsah (0 až %d).";
			TeeConst.Units.TeeConst.TeeMsg_AsJPEG="jako &JPEG";
			TeeConst.Units.TeeConst.TeeMsg_JPEGFilter="Soubory JPEG (*.jpg)|*.jpg";
			TeeConst.Units.TeeConst.TeeMsg_AsGIF="jako &GIF";
			TeeConst.Units.TeeConst.TeeMsg_GIFFilter="Soubory GIF (*.gif)|*.gif";
			TeeConst.Units.TeeConst.TeeMsg_AsPNG="jako &PNG";
			TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "Soubory PNG (*.png)|*.png";
			// The accelerator falls on X, the third character, because the ampersand stands in
			// front of it.
			TeeConst.Units.TeeConst.TeeMsg_AsPCX="jako PC&X";
			TeeConst.Units.TeeConst.TeeMsg_PCXFilter="Soubory PCX (*.pcx)|*.pcx";
			TeeConst.Units.TeeConst.TeeMsg_AsVML="jako &VML (HTM)";
			TeeConst.Units.TeeConst.TeeMsg_VMLFilter="Soubory VML (*.htm)|*.htm";
			TeeConst.Units.TeeConst.TeeMsg_AskLanguage="&Jazyk...";
			// From here most assignments target TeeProCo, with a few TeeConst fields mixed in; the
			// order between the two units does not matter, because both class constructors have
			// already run.
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar="Polární";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle="Svíce";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume="Intenzita";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface="Povrch";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour="Obrys";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier="Bézier";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D="Bod 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar="Radar";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut="Kobliha";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor="Kurzor";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D="Sloupec 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle="Velká svíce";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint="Èára a bod";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram="Histogram";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall="Pokles vody";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose="Vìtrná rùžice";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock="Hodiny";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid="Barevná møíž";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot="BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot="Horiz.BoxPlot";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin="Spojený sloupec";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith="Smithùv diagram";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid="Pyramida";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap="Mapa";
			TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange="Stupeò polynomie musí být mezi 1 a 20";
			TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex="Index odpovídajícího vektoru musí být mezi 1 a %d";
			TeeProCo.Units.TeeProCo.TeeMsg_FittingError="Nelze provést úpravu";
			// This is the second write to TeeMsg_PeriodRange in this method. It replaces the text
			// assigned earlier, so this is the value left in place when the method returns.
			TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange="Perioda musí být >= 0";
			TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight="Hmotnost ExpAverage musí být mezi 0 a 1";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar="Sloupec Chyba";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryError="Chyba";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow="Horní-spodní";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum="Moment";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv="Moment dìlení";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage="Exp. prùmìr";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage="Pohyblivý prùmìr.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve="Exp. pohyblivý prùmìr.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI="R.S.I.";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting="Úprava køivky";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend="Smìr";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend="Exp. smìr";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend="Log. smìr";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative="Kumulativní";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation="Standardní odchylka";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger="Bollinger";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS="Koøen ètverec";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD="MACD";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic="Náhodný";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX="ADX";
			TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount="Poèet";
			TeeProCo.Units.TeeProCo.TeeMsg_LoadChart="Otevøít TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_SaveChart="Uložit TeeChart...";
			TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles="Soubory TeeChart Pro";
			TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples="Jiné";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats="Statistické";

			// %s receives one string, the name that could not be found.
			TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor="Nemohu najít formuláø edotoru série: %s";

			// Two specifiers of different types: %d first for an integer code, then %s for a
			// string. The order matters because Format consumes its arguments by position, and
			// swapping them would mismatch the types.
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL="Kód chyby: %d stahování grafu z URL: %s";
			TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL="Kód chyby: %d stahování dat série z URL: %s";
			TeeConst.Units.TeeConst.TeeMsg_Test="Test...";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate="Datum";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen="Otevøít";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh="Vysoký";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow="Nízký";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose="Zavøít";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset="Posun";
			TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError="StdError";
			TeeProCo.Units.TeeProCo.TeeMsg_Grid3D="Møíž 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints="Poèet Béziérových bodù by mìl být > 1";
			// TeeCommanMsg_ fields form a separate group in TeeProCo from the TeeMsg_ ones.
			// Several share text with TeeMsg_ fields but are assigned independently, so changing
			// one does not change the other.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal="Normální";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit="Zmìnit";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Print="Tisknout";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy="Kopírovat";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Save="Uložit";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_3D="3D";
			// Two %d integers, rotation then elevation. The degree sign after each specifier is a
			// literal character, so 30 and 15 show as 30° and 15°.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating="Rotace: %d° Elevace: %d°";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate="Rotace";
			// Two %d values, horizontal offset first, then vertical.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving="Horiz. posun: %d Vert. posun: %d";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Move="Pøesunout";
			// %% is Format's escape for a literal percent sign, so with 150 the text ends in 150
			// %. A single % would be read as the start of another specifier.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming="Zvìtšení: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom="Zvìtšení";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing="3D: %d %%";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth="Hloubka";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart="Graf";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel="Panel";
			// Each of these four labels takes one %s, inserted wherever the specifier sits in the
			// sentence.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel="Táhnìte %s pro otoèení";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel="Táhnìte %s pro pøesun";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel="Táhnìte %s pro zvìtšení";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel="Táhnìte %s pro zmìnu velikosti 3D";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel="Táhnìte levým tlaèítkem pro zvìtšwní, pravým tlaèítkem pro posun";
			TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel="Díl koláèe mùžete táhnutím vysunout";
			// Two %d values, slice then amount, with %% giving a literal percent sign after the
			// second.
			TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding="Díl: %d Vysunuto: %d %%";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess="Poèet bodù musí být >= 4";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear="Všechny body kolineárních dat";
			TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar="Podovné body - nelze vykonat";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface="Trojúhelník povrch";
			TeeProCo.Units.TeeProCo.TeeMsg_AllSeries="Všechny série";
			TeeProCo.Units.TeeProCo.TeeMsg_Edit="Zmìnit";
			TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial="Finanèní";
			TeeProCo.Units.TeeProCo.TeeMsg_CursorTool="Kurzor";
			TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool="Pøesunout znaèky";
			TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool="Šipky osy";
			TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool="Kreslit èáru";
			TeeProCo.Units.TeeProCo.TeeMsg_NearestTool="Nejbližší bod";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool="Barva skupiny";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool="Barva èáry";
			TeeProCo.Units.TeeProCo.TeeMsg_RotateTool="Rotace";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageTool="Obrázek";
			TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool="Tipy znaèek";
			TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor="Nemohu vymazat pøedka";
			TeeProCo.Units.TeeProCo.TeeMsg_Load="Naèíst...";
			TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected="Není vybrána série";


			// Action texts come in pairs: the Hint fields hold tooltip text without accelerators,
			// and the matching caption fields carry an ampersand accelerator.
			TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions="Graf";
			TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions="Série grafu";
			TeeProCo.Units.TeeProCo.TeeMsg_Action3D="&3D";
			TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint="Pøepnout 2D / 3D";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive="&Aktivní";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint="Ukázat / skrýt série";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint="Zmìnit graf";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit="Zmì&nit...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint="Kopírovat do schránky";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy="&Kopírovat";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint="Náhled tisku grafu";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint="&Tisk...";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint="Ukázat / skrýt osy";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes="&Osy";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint="Ukázat / skrýt møížky";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids="&Møížky";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint="Ukázat / skrýt legendu";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend="&Legenda";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint="Zmìnit série";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint="Ukázat / skrýt znaèky série";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks="&Znaèky";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint="Uložit graf";
			TeeProCo.Units.TeeProCo.TeeMsg_ActionSave="&Uložit...";

			TeeProCo.Units.TeeProCo.TeeMsg_CandleBar="Sloupec";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen="Není otevøení";
			TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose="Není zavøení";
			// This sets TeeConst's TeeMsg_NoLines a second time, replacing the text it received
			// higher up; the later literal is what the field holds afterwards.
			TeeConst.Units.TeeConst.TeeMsg_NoLines="Nejsou èáry";
			TeeProCo.Units.TeeProCo.TeeMsg_NoHigh="Není vysoký";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLow="Není nízký";
			TeeProCo.Units.TeeProCo.TeeMsg_ColorRange="Rozsah barev";
			TeeProCo.Units.TeeProCo.TeeMsg_WireFrame="Tenký rámeèek";
			TeeProCo.Units.TeeProCo.TeeMsg_DotFrame="Bodový rámeèek";
			
			TeeProCo.Units.TeeProCo.TeeMsg_Positions="Pozice";
			TeeProCo.Units.TeeProCo.TeeMsg_NoGrid="Není møížka";
			TeeProCo.Units.TeeProCo.TeeMsg_NoPoint="Není bod";
			TeeProCo.Units.TeeProCo.TeeMsg_NoLine="Není èára";
			TeeProCo.Units.TeeProCo.TeeMsg_Labels="Popisy";
			TeeProCo.Units.TeeProCo.TeeMsg_NoCircle="Není kruh";
			TeeProCo.Units.TeeProCo.TeeMsg_Lines="Èáry";
			TeeProCo.Units.TeeProCo.TeeMsg_Border="Okraj";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance="Odpor";
			TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance="Jalový odpor";
			TeeProCo.Units.TeeProCo.TeeMsg_Column="Sloupec";
			TeeProCo.Units.TeeProCo.TeeMsg_Separator="Oddìlovaè";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment="Segment ";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries="Trychtýø";
			// 0.00 forces two decimals in FormatFloat notation, so 12.345 rounds to 12.35 and 3
			// shows as 3.00. The space and percent sign after the digits are copied as they are.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent="0.00 %";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed="Pøekraèuje meze";
			// The leading spaces on this and the next value, and the trailing space on
			// TeeMsg_FunnelSegment, are part of the text, so any text placed next to them stays
			// separated by a space.
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin=" v mezích";
			TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow=" nebo nedosáhlo mezí";
			TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries="Kalendáø";
			TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries="Bod delta";
			TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries="Bod obrázkù";
			TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries="Sloupec obrázkù";
			TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero="SeriesText: Index položky by mìl být vìtší než nula.";
			TeeProCo.Units.TeeProCo.TeeMsg_Origin="Poèátek";
			TeeProCo.Units.TeeProCo.TeeMsg_Transparency="Transparentní";
			TeeProCo.Units.TeeProCo.TeeMsg_Box="Box";
			TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut="ExtrOut";
			TeeProCo.Units.TeeProCo.TeeMsg_MildOut="MildOut";
			TeeProCo.Units.TeeProCo.TeeMsg_PageNumber="Strana èíslo";

			// The remaining TeeConst fields are plain labels; TeeMsg_WantToSave takes one %s.
			TeeConst.Units.TeeConst.TeeMsg_TextFile="Textový soubor";
			TeeConst.Units.TeeConst.TeeMsg_Gradient="Pøechod";
			TeeConst.Units.TeeConst.TeeMsg_WantToSave="Chcete uložit %s?";
			TeeConst.Units.TeeConst.TeeMsg_NativeFilter="Soubory TeeChart";
			TeeConst.Units.TeeConst.TeeMsg_Property="Vlastnost";
			TeeConst.Units.TeeConst.TeeMsg_Value="Hodnota";
			TeeConst.Units.TeeConst.TeeMsg_Yes="Ano";
			TeeConst.Units.TeeConst.TeeMsg_No="Ne";
			TeeConst.Units.TeeConst.TeeMsg_Image="(obrázek)";

			TeeProCo.Units.TeeProCo.TeeMsg_DragPoint="Pøesunout bod";
			// These two values are the same as their field names, left as identifiers rather than
			// translated phrases.
			TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues="OpportunityValues";
			TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues="QuoteValues";
		}



		/// <summary>
		/// Builds the shared list at most once. When TeeCzechLanguage is already set, the call
		/// returns without doing anything, so repeated calls from TeeSetCzech reuse one instance
		/// instead of creating a new one each time. After Finalization has run the field is null
		/// again, and the next call builds a fresh list.
		/// </summary>
		public static void TeeCreateCzech()
		{
			// A non-null field is taken as a finished list; its contents are not checked.
			if (TeeCzechLanguage==null)
			{
				// The list is created and stored in the field before its text is assigned below.
				TeeCzechLanguage=new Borland.Vcl.TStringList();
				// Assigning Text replaces any existing lines with this string split at each line
				// break, giving one KEY=translation entry per line with keys in upper-case
				// English. Lines are stored in the given order. A key that appears more than once,
				// such as GRADIENT, LEFT or BRUSH, becomes separate lines rather than one merged
				// entry, so which line a lookup returns depends on the code reading TeeLanguage.
				// The whole literal is one concatenated constant, so a missing \r between two
				// parts would fuse two entries into a single line.
				TeeCzechLanguage.Text=
"GRADIENT EDITOR=Editor pøechodu\r"+
"GRADIENT=Pøechod\r"+
"DIRECTION=Smìr\r"+
"VISIBLE=Viditelné\r"+
"TOP BOTTOM=Nahoru dolù\r"+
"BOTTOM TOP=Dolù nahoru\r"+
"LEFT RIGHT=Vlevo vpraco\r"+
"RIGHT LEFT=Vpravo vlevo\r"+
"FROM CENTER=Od støedu\r"+
"FROM TOP LEFT=Zlevanahoøe\r"+
"FROM BOTTOM LEFT=Zespodu zleva\r"+
"OK=OK\r"+
"CANCEL=Storno\r"+
"COLORS=Barvy\r"+
"START=Zaèátek\r"+
"MIDDLE=Støed\r"+
"END=Konec\r"+
"SWAP=Prohodit\r"+
"NO MIDDLE=Není støed\r"+
"TEEFONT EDITOR=Editor písma\r"+
"INTER-CHAR SPACING=Mezera mezi znaky\r"+
"FONT=Písmo\r"+
"SHADOW=Stín\r"+
"HORIZ. SIZE=Horiz. velikost\r"+
"VERT. SIZE=Vert. velikost\r"+
"COLOR=Barva\r"+
"OUTLINE=Obrys\r"+
"OPTIONS=Volby\r"+
"FORMAT=Formát\r"+
"TEXT=Text\r"+
"GRADIENT=Pøechod\r"+
"POSITION=Pozice\r"+
"LEFT=Vlevo\r"+
"TOP=Nahoøe\r"+
"AUTO=Automaticky\r"+
"CUSTOM=Volitelnì\r"+
"LEFT TOP=Vlevo nahoøe\r"+
"LEFT BOTTOM=Vlevo dole\r"+
"RIGHT TOP=Vpravo nahoøe\r"+
"RIGHT BOTTOM=Vpravo dole\r"+
"MULTIPLE AREAS=Více oblastí\r"+
"NONE=Žádný\r"+
"STACKED=Stacked\r"+
"STACKED 100%=Stacked 100%\r"+
"AREA=Oblast\r"+
"PATTERN=Výplò\r"+
"STAIRS=Schody\r"+
"SOLID=Plný\r"+
"CLEAR=Smazat\r"+
"HORIZONTAL=Horizontální\r"+
"VERTICAL=Vertikální\r"+
"DIAGONAL=Diagonální\r"+
"B.DIAGONAL=oboudiagonální\r"+
"CROSS=Køíž\r"+
"DIAG.CROSS=Diag. køíž\r"+
"AREA LINES=Èáry oblasti\r"+
"BORDER=Okraj\r"+
"INVERTED=Inverzní\r"+
"INVERTED SCROLL=Obrácený posun\r"+
"COLOR EACH=Každá barva\r"+
"ORIGIN=Poèátek\r"+
"USE ORIGIN=Použít poèátek\r"+
"WIDTH=Šíøka\r"+
"HEIGHT=Výška\r"+
"AXIS=Osy\r"+
"LENGTH=Délka\r"+
"SCROLL=Posun\r"+
"PATTERN=Výplò\r"+
"START=Zaèátek\r"+
"END=Konec\r"+
"BOTH=Oba\r"+
"AXIS INCREMENT=Pøírùstek osy\r"+
"INCREMENT=Pøírùstek\r"+
"STANDARD=Standardní\r"+
"CUSTOM=Uživatelský\r"+
"ONE MILLISECOND=Jedna milisekunda\r"+
"ONE SECOND=Jedna sekunda\r"+
"FIVE SECONDS=Pìt sekund\r"+
"TEN SECONDS=Deset sekund\r"+
"FIFTEEN SECONDS=Patnáct sekund\r"+
"THIRTY SECONDS=Tøicet sekund\r"+
"ONE MINUTE=Jedna minuta\r"+
"FIVE MINUTES=Pìt minut\r"+
"TEN MINUTES=Deset minut\r"+
"FIFTEEN MINUTES=Patnáct minut\r"+
"THIRTY MINUTES=Tøicet minut\r"+
"ONE HOUR=Jedna hodina\r"+
"TWO HOURS=Dvì hodiny\r"+
"SIX HOURS=Šest hodin\r"+
"TWELVE HOURS=Dvanáct hodin\r"+
"ONE DAY=Jeden den\r"+
"TWO DAYS=Dva dny\r"+
"THREE DAYS=Tøi dny\r"+
"ONE WEEK=Jeden týden\r"+
"HALF MONTH=Pùl mìsíce\r"+
"ONE MONTH=Jeden mìsíc\r"+
"TWO MONTHS=Dva mìsíce\r"+
"THREE MONTHS=Tøi mìsíce\r"+
"FOUR MONTHS=Ètyøi mìsíce\r"+
"SIX MONTHS=Šest mìsícù\r"+
"ONE YEAR=Jeden rok\r"+
"EXACT DATE TIME=Exaktní datum a èas\r"+
"AXIS MAXIMUM AND MINIMUM=Minimum a maximum osy\r"+
"VALUE=Hodnota\r"+
"TIME=Èas\r"+
"LEFT AXIS=Levá osa\r"+
"RIGHT AXIS=Pravá osa\r"+
"TOP AXIS=Horní osa\r"+
"BOTTOM AXIS=Spodní osa\r"+
"% BAR WIDTH=% šíøka sloupce\r"+
"STYLE=Styl\r"+
"% BAR OFFSET=% Posun sloupce\r"+
"RECTANGLE=Obdélník\r"+
"PYRAMID=Pyramida\r"+
"INVERT. PYRAMID=Obrácenná pyramida\r"+
"CYLINDER=Válec\r"+
"ELLIPSE=Elipsa\r"+
"ARROW=Šipka\r"+
"RECT. GRADIENT=Obdélníkový pøechod\r"+
"CONE=Kužel\r"+
"DARK BAR 3D SIDES=Strany tmavé 3D sloupce\r"+
"BAR SIDE MARGINS=Okraje strany sloupce\r"+
"AUTO MARK POSITION=Automaticky oznaèit pozici\r"+
"BORDER=Okraj\r"+
"JOIN=Spojení\r"+
"BAR SIDE MARGINS=Okraje strany sloupce\r"+
"DATASET=Dataset\r"+
"APPLY=Použít\r"+
"SOURCE=Zdroj\r"+
"MONOCHROME=Èernobíle\r"+
"DEFAULT=Výchozí\r"+
"2 (1 BIT)=2 (1 bit)\r"+
"16 (4 BIT)=16 (4 bit)\r"+
"256 (8 BIT)=256 (8 bit)\r"+
"32768 (15 BIT)=32768 (15 bit)\r"+
"65536 (16 BIT)=65536 (16 bit)\r"+
"16M (24 BIT)=16M (24 bit)\r"+
"16M (32 BIT)=16M (32 bit)\r"+
"LENGTH=Délka\r"+
"MEDIAN=Støední\r"+
"WHISKER=Whisker\r"+
"PATTERN COLOR EDITOR=Editor barevné výplnì\r"+
"IMAGE=Obrázek\r"+
"NONE=Žádný\r"+
"BACK DIAGONAL=Zadní diagonála\r"+
"CROSS=Køíž\r"+
"DIAGONAL CROSS=Diagonální køíž\r"+
"FILL 80%=Výplò 80%\r"+
"FILL 60%=Výplò 60%\r"+
"FILL 40%=Výplò 40%\r"+
"FILL 20%=Výplò 20%\r"+
"FILL 10%=Výplò 10%\r"+
"ZIG ZAG=Cik cak\r"+
"VERTICAL SMALL=Vertikální malé\r"+
"HORIZ. SMALL=Horizontální malé\r"+
"DIAG. SMALL=Diagonální malé\r"+
"BACK DIAG. SMALL=Obrácené diagonální\r"+
"CROSS SMALL=Malý køíž\r"+
"DIAG. CROSS SMALL=Malý diagonální køíž\r"+
"PATTERN COLOR EDITOR=Editor barevné výplnì\r"+
"OPTIONS=Volby\r"+
"DAYS=Dny\r"+
"WEEKDAYS=Pracovní dny\r"+
"TODAY=Dnes\r"+
"SUNDAY=Nedìle\r"+
"TRAILING=Vleèení\r"+
"MONTHS=Mìsíce\r"+
"LINES=Èáry\r"+
"SHOW WEEKDAYS=Ukázat pracovní dny\r"+
"UPPERCASE=Velká písmena\r"+
"TRAILING DAYS=Trailing days\r"+
"SHOW TODAY=Ukázat dnešek\r"+
"SHOW MONTHS=Ukázat mìsíce\r"+
"CANDLE WIDTH=Šíøka svíèky\r"+
"STICK=Stick\r"+
"BAR=Sloupec\r"+
"OPEN CLOSE=Otevøít zavøít\r"+
"UP CLOSE=Nahoøe zavøít\r"+
"DOWN CLOSE=Dole zavøít\r"+
"SHOW OPEN=Ukázat otevøení\r"+
"SHOW CLOSE=Ukázat zavøení\r"+
"DRAW 3D=Kreslit 3D\r"+
"DARK 3D=3D stín\r"+
"EDITING=Úprava\r"+
"CHART=Graf\r"+
"SERIES=Série\r"+
"DATA=Data\r"+
"TOOLS=Nástroje\r"+
"EXPORT=Exportovat\r"+
"PRINT=Tisknout\r"+
"GENERAL=Hlavní\r"+
"TITLES=Nadpisy\r"+
"LEGEND=Legenda\r"+
"PANEL=Panel\r"+
"PAGING=Stránkování\r"+
"WALLS=Stìny\r"+
"3D=3D\r"+
"ADD=Pøidat\r"+
"DELETE=Vymazat\r"+
"TITLE=Nadpis\r"+
"CLONE=Duplikovat\r"+
"CHANGE=Zmìnit\r"+
"HELP=Pomoc\r"+
"CLOSE=Zavøít\r"+
"IMAGE=Obrázek\r"+
"TEECHART PRINT PREVIEW=Náhled tisku TeeChart\r"+
"PRINTER=Tiskárna\r"+
"SETUP=Nastavení\r"+
"ORIENTATION=Orientace\r"+
"PORTRAIT=Na výšku\r"+
"LANDSCAPE=Na šíøku\r"+
"MARGINS (%)=Okraje (%)\r"+
"DETAIL=Detail\r"+
"MORE=Vìtší\r"+
"NORMAL=Normální\r"+
"RESET MARGINS=Obnovit okraje\r"+
"VIEW MARGINS=Viditelné okraje\r"+
"PROPORTIONAL=Proporcionální\r"+
"TEECHART PRINT PREVIEW=Náhled tisku TeeChart\r"+
"RECTANGLE=Obdélník\r"+
"CIRCLE=Kruh\r"+
"VERTICAL LINE=Vert. èára\r"+
"HORIZ. LINE=Horiz. èára\r"+
"TRIANGLE=Trojúhelník\r"+
"INVERT. TRIANGLE=Obrácený trojúhelník\r"+
"LINE=Èára\r"+
"DIAMOND=Diamant\r"+
"CUBE=Krychle\r"+
"DIAGONAL CROSS=Diagonální køíž\r"+
"STAR=Hvìzda\r"+
"TRANSPARENT=Prùhledný\r"+
"HORIZ. ALIGNMENT=Horizontální zarovnání\r"+
"LEFT=Levé\r"+
"CENTER=Støed\r"+
"RIGHT=Pravé\r"+
"ROUND RECTANGLE=Zaoblené rohy\r"+
"ALIGNMENT=Zarovnání\r"+
"TOP=Nahoru\r"+
"BOTTOM=Dolù\r"+
"RIGHT=Vpravo\r"+
"BOTTOM=Dolù\r"+
"UNITS=Jednotky\r"+
"PIXELS=Pixely\r"+
"AXIS=Osy\r"+
"AXIS ORIGIN=Poèátek osy\r"+
"ROTATION=Otoèení\r"+
"CIRCLED=Zaoblený\r"+
"3 DIMENSIONS=3 dimenzionální\r"+
"RADIUS=Polomìr\r"+
"ANGLE INCREMENT=Pøírùstek úhlu\r"+
"RADIUS INCREMENT=Pøírùstek polomìru\r"+
"CLOSE CIRCLE=Uzavøený kruh\r"+
"PEN=Tužka\r"+
"CIRCLE=Kruh\r"+
"LABELS=Popisy\r"+
"VISIBLE=Viditelné\r"+
"ROTATED=Otoèený\r"+
"CLOCKWISE=Vpravo\r"+
"INSIDE=Uvnitø\r"+
"ROMAN=Roman\r"+
"HOURS=Hodiny\r"+
"MINUTES=Minuty\r"+
"SECONDS=Sekundy\r"+
"START VALUE=Poèíteèní hodnota\r"+
"END VALUE=Koneèná hodnota\r"+
"TRANSPARENCY=Prùhlednost\r"+
"DRAW BEHIND=Kreslit pozadí\r"+
"COLOR MODE=Barevný režim\r"+
"STEPS=Kroky\r"+
"RANGE=Rozsah\r"+
"PALETTE=Paleta\r"+
"PALE=Pale\r"+
"STRONG=Silný\r"+
"GRID SIZE=Velikost møížky\r"+
"X=X\r"+
"Z=Z\r"+
"DEPTH=Hloubka\r"+
"IRREGULAR=Nepravidelný\r"+
"GRID=Møížka\r"+
"VALUE=Hodnota\r"+
"ALLOW DRAG=Umožnit pøesun\r"+
"VERTICAL POSITION=Vertikální pozice\r"+
"PEN=Pero\r"+
"LEVELS POSITION=Pozice úrovní\r"+
"LEVELS=Úrovnì\r"+
"NUMBER=èíslo\r"+
"LEVEL=Úroveò\r"+
"AUTOMATIC=Automaticky\r"+
"BOTH=Oba\r"+
"SNAP=Uchytit\r"+
"FOLLOW MOUSE=Následovat myš\r"+
"STACK=Stapel\r"+
"HEIGHT 3D=Výška 3D\r"+
"LINE MODE=Èárový režim\r"+
"STAIRS=Schody\r"+
"NONE=Žádný\r"+
"OVERLAP=Overlap\r"+
"STACK=Stack\r"+
"STACK 100%=Stack 100%\r"+
"CLICKABLE=Umožnit kliknutí\r"+
"LABELS=Popisy\r"+
"AVAILABLE=Dostupný\r"+
"SELECTED=Vybraný\r"+
"DATASOURCE=Datový zdroj\r"+
"GROUP BY=Seskupit\r"+
"CALC=Vypoèítat\r"+
"OF=z\r"+
"SUM=Suma\r"+
"COUNT=Poèet\r"+
"HIGH=Vysoký\r"+
"LOW=Nízký\r"+
"AVG=Prùmìr\r"+
"HOUR=Hodina\r"+
"DAY=Den\r"+
"WEEK=Týden\r"+
"WEEKDAY=Pracovní den\r"+
"MONTH=Mìsíc\r"+
"QUARTER=Ètvrtletí\r"+
"YEAR=Rok\r"+
"HOLE %=Díra %\r"+
"RESET POSITIONS=Obnovit pozice\r"+
"MOUSE BUTTON=Tlaèítko myši\r"+
"ENABLE DRAWING=Umožnit kreslení\r"+
"ENABLE SELECT=Umožnit výbìr\r"+
"ENHANCED=Rozšíøený\r"+
"ERROR WIDTH=Chyba šíøky\r"+
"WIDTH UNITS=Jednotka šíøky\r"+
"PERCENT=Procenta\r"+
"PIXELS=Pixely\r"+
"LEFT AND RIGHT=Vlevo a vpravo\r"+
"TOP AND BOTTOM=Nahoru a dolù\r"+
"BORDER=Okraj\r"+
"BORDER EDITOR=Editor okrajù\r"+
"DASH=Èárka\r"+
"DOT=Teèka\r"+
"DASH DOT=Èárka teèka\r"+
"DASH DOT DOT=Èárka teèka teèka\r"+
"CALCULATE EVERY=Poèítat každý\r"+
"ALL POINTS=Všechny body\r"+
"NUMBER OF POINTS=Poèet bodù\r"+
"RANGE OF VALUES=Rozsah hodnot\r"+
"FIRST=První\r"+
"CENTER=Støední\r"+
"LAST=Poslední\r"+
"TEEPREVIEW EDITOR=Editor náhledu\r"+
"ALLOW MOVE=Umožnit pøesun\r"+
"ALLOW RESIZE=Umožnit zmìnu velikosti\r"+
"DRAG IMAGE=Pøesunout obrázek\r"+
"AS BITMAP=Jako bitmapu\r"+
"SHOW IMAGE=Ukázat obrázek\r"+
"DEFAULT=Výchozí\r"+
"MARGINS=Okraje\r"+
"SIZE=Velikost\r"+
"3D %=3D %\r"+
"ZOOM=Zvìtšení\r"+
"ROTATION=Otoèení\r"+
"ELEVATION=Elevace\r"+
"100%=100%\r"+
"HORIZ. OFFSET=Horiz. posun\r"+
"VERT. OFFSET=Vert. posun\r"+
"PERSPECTIVE=Perspektiva\r"+
"ANGLE=Úhel\r"+
"ORTHOGONAL=Orthogonální\r"+
"ZOOM TEXT=Zvìtšit text\r"+
"SCALES=Velikost\r"+
"TITLE=Nadpis\r"+
"TICKS=Ticks\r"+
"MINOR=Minoritní\r"+
"MAXIMUM=Maximum\r"+
"MINIMUM=Minimum\r"+
"(MAX)=(max)\r"+
"(MIN)=(min)\r"+
"DESIRED INCREMENT=Pøírùstek\r"+
"(INCREMENT)=(pøírùstek)\r"+
"LOG BASE=Log. základ\r"+
"LOGARITHMIC=Logaritmická\r"+
"TITLE=Nadpis\r"+
"MIN. SEPARATION %=Min. rozestup %\r"+
"MULTI-LINE=Víceøádkové\r"+
"LABEL ON AXIS=Popis na ose\r"+
"ROUND FIRST=Zaoblit\r"+
"MARK=Znaèka\r"+
"LABELS FORMAT=Formát popisu\r"+
"EXPONENTIAL=Exponenciální\r"+
"DEFAULT ALIGNMENT=Výchozí zarovnání\r"+
"LEN=Délka\r"+
"LENGTH=Délka\r"+
"AXIS=Osa\r"+
"INNER=Vnitøní\r"+
"GRID=Møížka\r"+
"AT LABELS ONLY=Pouze na popisech\r"+
"CENTERED=Na støed\r"+
"COUNT=Poèet\r"+
"TICKS=Unterticks\r"+
"POSITION %=Pozice %\r"+
"START %=Zaèátek %\r"+
"END %=Konec %\r"+
"OTHER SIDE=Jiná strana\r"+
"AXES=Osy\r"+
"BEHIND=Pozadí\r"+
"CLIP POINTS=Clip Points\r"+
"PRINT PREVIEW=Náhled tisku\r"+
"MINIMUM PIXELS=Minimum pixelù\r"+
"MOUSE BUTTON=Tlaèítko myši\r"+
"ALLOW=Umožnit zvìtšení\r"+
"ANIMATED=Animovat\r"+
"VERTICAL=Vertikální\r"+
"RIGHT=Pravé\r"+
"MIDDLE=Støední\r"+
"ALLOW SCROLL=Umožnit posun\r"+
"TEEOPENGL EDITOR=Editor TeeOpenGL\r"+
"AMBIENT LIGHT=Okolní svìtlo\r"+
"SHININESS=Beleuchtung\r"+
"FONT 3D DEPTH=Hloubka 3D písma\r"+
"ACTIVE=Aktivní\r"+
"FONT OUTLINES=Obrysové písmo\r"+
"SMOOTH SHADING=Rozmazaný stín\r"+
"LIGHT=Svìtlo\r"+
"Y=Y\r"+
"INTENSITY=Intenzita\r"+
"BEVEL=Zešikmení\r"+
"FRAME=Rámeèek\r"+
"ROUND FRAME=Zaoblený rámeèek\r"+
"LOWERED=Snížení\r"+
"RAISED=Zvýšení\r"+
"POSITION=Pozice\r"+
"SYMBOLS=Symboly\r"+
"TEXT STYLE=Styl textu\r"+
"LEGEND STYLE=Styl legendy\r"+
"VERT. SPACING=Vertikální rozestup\r"+
"AUTOMATIC=Automatický\r"+
"SERIES NAMES=Názvy sérií\r"+
"SERIES VALUES=Hodnoty sérií\r"+
"LAST VALUES=Poslední hodnoty\r"+
"PLAIN=Prostý\r"+
"LEFT VALUE=Levá hodnota\r"+
"RIGHT VALUE=Pravá hodnota\r"+
"LEFT PERCENT=Levá procenta\r"+
"RIGHT PERCENT=Pravá procenta\r"+
"X VALUE=Hodnota X\r"+
"VALUE=Hodnota\r"+
"PERCENT=Procenta\r"+
"X AND VALUE=X a hodnota\r"+
"X AND PERCENT=X a procenta\r"+
"CHECK BOXES=Zaškrtávací pole\r"+
"DIVIDING LINES=Dìlící èáry\r"+
"FONT SERIES COLOR=Barva písma série\r"+
"POSITION OFFSET %=Posun pozice %\r"+
"MARGIN=Okraj\r"+
"RESIZE CHART=Mìnit velikost\r"+
"CUSTOM=Volitelnì\r"+
"WIDTH UNITS=Jednotky šíøky\r"+
"CONTINUOUS=Souvislý\r"+
"POINTS PER PAGE=Bodù na stránku\r"+
"SCALE LAST PAGE=Pomìrnì k poslední stranì\r"+
"CURRENT PAGE LEGEND=Legenda na této stranì\r"+
"PANEL EDITOR=Editor panelu\r"+
"BACKGROUND=Pozadí\r"+
"BORDERS=Okraje\r"+
"BACK IMAGE=Obrázek na pozadí\r"+
"STRETCH=Natáhnout\r"+
"TILE=Nadpis\r"+
"CENTER=Na støed\r"+
"BEVEL INNER=Vnitøní zešekmení\r"+
"LOWERED=Snížené\r"+
"RAISED=Zvýšené\r"+
"BEVEL OUTER=Vnìjší zešikmení\r"+
"MARKS=Znaèky\r"+
"DATA SOURCE=Datový zdroj\r"+
"SORT=Tøídìní\r"+
"CURSOR=Kurzor\r"+
"SHOW IN LEGEND=Zobrazit v legendì\r"+
"FORMATS=Formáty\r"+
"VALUES=Hodnoty\r"+
"PERCENTS=Procenta\r"+
"HORIZONTAL AXIS=Horizontální osa\r"+
"TOP AND BOTTOM=Nahoøe a dole\r"+
"DATETIME=Datum/èas\r"+
"VERTICAL AXIS=Vertikální osa\r"+
"LEFT=Levý\r"+
"RIGHT=Pravý\r"+
"LEFT AND RIGHT=Levý a pravý\r"+
"ASCENDING=Vzestupné\r"+
"DESCENDING=Sestupné\r"+
"DRAW EVERY=Kreslit každý\r"+
"CLIPPED=Zkrátit\r"+
"ARROWS=Šipky\r"+
"MULTI LINE=Víceøádkové\r"+
"ALL SERIES VISIBLE=Všechny série viditelné\r"+
"LABEL=Popis\r"+
"LABEL AND PERCENT=Popis a procenta\r"+
"LABEL AND VALUE=Popis a hodnota\r"+
"PERCENT TOTAL=Celková procenta\r"+
"LABEL & PERCENT TOTAL=Popis a celková procenta\r"+
"X VALUE=Hodnota X\r"+
"X AND Y VALUES=Hodnoty X a Y\r"+
"MANUAL=Ruènì\r"+
"RANDOM=Náhodnì\r"+
"FUNCTION=Funkce\r"+
"NEW=Nový\r"+
"EDIT=Zmìnit\r"+
"DELETE=Vymazat\r"+
"PERSISTENT=Trvalý\r"+
"ADJUST FRAME=Pøizpùsobit rámeèek\r"+
"SUBTITLE=Podnadpis\r"+
"SUBFOOT=Podzápatí\r"+
"FOOT=Zápatí\r"+
"DELETE=Vymazat\r"+
"VISIBLE WALLS=Viditelné stìny\r"+
"BACK=Zpìt\r"+
"DIF. LIMIT=Dif. Limit\r"+
"LINES=Èáry\r"+
"ABOVE=Nad\r"+
"WITHIN=Uvnitø\r"+
"BELOW=Dole\r"+
"CONNECTING LINES=Spojovací èáry\r"+
"SERIES=Série\r"+
"PALE=Pale\r"+
"STRONG=Silný\r"+
"HIGH=Vysoký\r"+
"LOW=Nízký\r"+
"BROWSE=Procházet\r"+
"TILED=Dlaždice\r"+
"INFLATE MARGINS=Vyplnit okraje\r"+
"SQUARE=Ètverec\r"+
"DOWN TRIANGLE=Spodní trojúhelník\r"+
"SMALL DOT=Malý bod\r"+
"DEFAULT=Výchozí\r"+
"GLOBAL=Globální\r"+
"SHAPES=Tvary\r"+
"BRUSH=Štìtec\r"+
"BRUSH=Štìtec\r"+
"BORDER=Okraj\r"+
"COLOR=Barva\r"+
"DELAY=Prodleva\r"+
"MSEC.=ms\r"+
"MOUSE ACTION=Akce myši\r"+
"MOVE=Pøesunout\r"+
"CLICK=Klik\r"+
"BRUSH=Štìtec\r"+
"DRAW LINE=Kreslit èáru\r"+
"BORDER EDITOR=Editor okraje\r"+
"DASH=Èárka\r"+
"DOT=Teèka\r"+
"DASH DOT=Èárka teèka\r"+
"DASH DOT DOT=Èárka teèka teèka\r"+
"EXPLODE BIGGEST=Nejvìtší zvìtšení\r"+
"TOTAL ANGLE=Celkový úhel\r"+
"GROUP SLICES=Seskupování\r"+
"BELOW %=Spodní %\r"+
"BELOW VALUE=Spodní hodnota\r"+
"OTHER=Ostatní\r"+
"PATTERNS=Výplnì\r"+
"CLOSE CIRCLE=Zavøít kruh\r"+
"VISIBLE=Viditelné\r"+
"CLOCKWISE=Pravotoèivé\r"+
"SIZE %=Velikost %\r"+
"PATTERN=Výplò\r"+
"DEFAULT=Výchozí\r"+
"SERIES DATASOURCE TEXT EDITOR=Editor textových zdrojù série\r"+
"FIELDS=Pole\r"+
"NUMBER OF HEADER LINES=Poèet èar záhlaví\r"+
"SEPARATOR=Oddìlovaè\r"+
"COMMA=Èárka\r"+
"SPACE=Mezera\r"+
"TAB=Tabulátor\r"+
"FILE=Soubor\r"+
"WEB URL=Web URL\r"+
"LOAD=Naèíst\r"+
"C LABELS=Popisy C\r"+
"R LABELS=Popisy R\r"+
"C PEN=Tužka C\r"+
"R PEN=Tužka R\r"+
"STACK GROUP=Stapel gruppieren\r"+
"USE ORIGIN=Použít poèátek\r"+
"MULTIPLE BAR=Vícesloupcový\r"+
"SIDE=Strana\r"+
"STACKED 100%=Stacked 100%\r"+
"SIDE ALL=Všechny stìny\r"+
"BRUSH=Štìtec..\r"+
"DRAWING MODE=Kreslící režim\r"+
"SOLID=Plný\r"+
"WIREFRAME=Tenký rámeèek\r"+
"DOTFRAME=Bodový rámeèek\r"+
"SMOOTH PALETTE=Paleta rozmazání\r"+
"SIDE BRUSH=Stranový štìtec\r"+
"ABOUT TEECHART PRO V7.0=O TeeChart Pro v7.0\r"+
"ALL RIGHTS RESERVED.=Všechna práva vyhrazena.\r"+
"VISIT OUR WEB SITE !=Navštivté náš web!\r"+
"TEECHART WIZARD=Prùvodce TeeChart\r"+
"SELECT A CHART STYLE=Vyberte styl grafu\r"+
"DATABASE CHART=Databázový graf\r"+
"NON DATABASE CHART=Nedatabázový graf\r"+
"SELECT A DATABASE TABLE=Vyberte tabulku databáze\r"+
"ALIAS=Alias\r"+
"TABLE=Tabulka\r"+
"SOURCE=Zdroj\r"+
"BORLAND DATABASE ENGINE=Borland Database Engine\r"+
"MICROSOFT ADO=Microsoft ADO\r"+
"SELECT THE DESIRED FIELDS TO CHART=Vyberte požadovaná pole pro graf\r"+
"SELECT A TEXT LABELS FIELD=Vyberte položku textového popisu\r"+
"CHOOSE THE DESIRED CHART TYPE=Vyberte požadovaný typ grafu\r"+
"2D=2D\r"+
"CHART PREVIEW=Náhled grafu\r"+
"SHOW LEGEND=Ukázat legendu\r"+
"SHOW MARKS=Ukázat znaèky\r"+
"< BACK=< Zpìt\r"+
"SELECT A CHART STYLE=Vyberte styl grafu\r"+
"NON DATABASE CHART=Nedatabázový graf\r"+
"SELECT A DATABASE TABLE=Vyberte tabulku databáze\r"+
"BORLAND DATABASE ENGINE=Borland Database Engine\r"+
"SELECT THE DESIRED FIELDS TO CHART=Vyberte požadovaná pole pro graf\r"+
"SELECT A TEXT LABELS FIELD=Vyberte pole textového popisu\r"+
"CHOOSE THE DESIRED CHART TYPE=Vyberte požadovaný typ grafu\r"+
"EXPORT CHART=Export grafu\r"+
"PICTURE=Obrázek\r"+
"NATIVE=Soubor TeeChart\r"+
"KEEP ASPECT RATIO=Zachovat pomìry\r"+
"INCLUDE SERIES DATA=Vèetnì dat sérií\r"+
"FILE SIZE=Velikost souboru\r"+
"DELIMITER=Oddìlovaè\r"+
"XML=XML\r"+
"HTML TABLE=Tabulka HTML\r"+
"EXCEL=Excel\r"+
"TAB=Tab\r"+
"COLON=Dvojteèka\r"+
"INCLUDE=Vložit\r"+
"POINT LABELS=Popisy bodù\r"+
"POINT INDEX=Seznam bodù\r"+
"HEADER=Hlavièka\r"+
"COPY=Kopírovat\r"+
"SAVE=Uložit\r"+
"SEND=Odeslat\r"+
"KEEP ASPECT RATIO=Zachovat pomìr\r"+
"INCLUDE SERIES DATA=Vèetnì dat sérií\r"+
"FUNCTIONS=Funkce\r"+
"ADD=Pøidání\r"+
"ADX=ADX\r"+
"AVERAGE=Prùmìr\r"+
"BOLLINGER=Bollinger\r"+
"COPY=Kopie\r"+
"DIVIDE=Dìlení\r"+
"EXP. AVERAGE=Exp. prùmìr\r"+
"EXP.MOV.AVRG.=Exp. posunutý prùmìr\r"+
"HIGH=Vysoký\r"+
"LOW=Nízký\r"+
"MACD=MACD\r"+
"MOMENTUM=Hybnost\r"+
"MOMENTUM DIV=Podíl hybnosti\r"+
"MOVING AVRG.=Posunutý prùmìr\r"+
"MULTIPLY=Násobení\r"+
"R.S.I.=R.S.I.\r"+
"ROOT MEAN SQ.=Koøen znamená ètverec\r"+
"STD.DEVIATION=Standardní odchylka\r"+
"STOCHASTIC=Náhodný\r"+
"SUBTRACT=Rozdíl\r"+
"APPLY=Použít\r"+
"SOURCE SERIES=Zdrojová série\r"+
"TEECHART GALLERY=galerie TeeChart\r"+
"FUNCTIONS=Funkce\r"+
"DITHER=Pøepoèet\r"+
"REDUCTION=Redukce\r"+
"COMPRESSION=Komprese\r"+
"LZW=LZW\r"+
"RLE=RLE\r"+
"NEAREST=Nejbližší\r"+
"FLOYD STEINBERG=Floyd Steinberg\r"+
"STUCKI=Stucki\r"+
"SIERRA=Sierra\r"+
"JAJUNI=JaJuNI\r"+
"STEVE ARCHE=Steve Arche\r"+
"BURKES=Burkes\r"+
"WINDOWS 20=Windows 20\r"+
"WINDOWS 256=Windows 256\r"+
"WINDOWS GRAY=Windows šedi\r"+
"MONOCHROME=Èernobíle\r"+
"GRAY SCALE=Odstíny šedi\r"+
"NETSCAPE=Netscape\r"+
"QUANTIZE=Kvantovaný\r"+
"QUANTIZE 256=Kvantovaný 256\r"+
"% QUALITY=% kvality\r"+
"GRAY SCALE=Odstíny šedi\r"+
"PERFORMANCE=Výkon\r"+
"QUALITY=Kvalita\r"+
"SPEED=Rychlost\r"+
"COMPRESSION LEVEL=Úroveò komprese\r"+
"CHART TOOLS GALLERY=Galerie nástrojù grafu\r"+
"ANNOTATION=Anotace\r"+
"AXIS ARROWS=Šipky osy\r"+
"COLOR BAND=Skupina barev\r"+
"COLOR LINE=Kurzor\r"+
"CURSOR=Kurzor\r"+
"DRAG MARKS=Pøesunout znaèky\r"+
"DRAW LINE=Kreslit èáru\r"+
"IMAGE=Obrázek\r"+
"MARK TIPS=Tipy znaèek\r"+
"NEAREST POINT=Nejbližší bod\r"+
"ROTATE=Otoèit\r"+
"CHART TOOLS GALLERY=Galerie nástrojù grafu\r"+
"BRUSH=Štìtec\r"+
"DRAWING MODE=Kreslící režim\r"+
"WIREFRAME=Tenký okraj\r"+
"SMOOTH PALETTE=Paleta rozmazání\r"+
"SIDE BRUSH=Stranový štìtec\r"+
"YES=Ano\r";
			}
		}

		/// <summary>
		/// Applies the translation in a fixed order: build the list, publish it, then overwrite the
		/// message fields. Building first means TeeLanguage is not assigned a null list on this
		/// path. Calling it again reuses the same list and rewrites the same texts, so repeated
		/// calls leave the same state.
		/// </summary>
		public static void TeeSetCzech()
		{
			// Returns at once when the list already exists, so only the first call pays for
			// splitting the long text.
			TeeCreateCzech();
			// The reference is assigned, not a copy of the list, so any change to
			// TeeCzechLanguage's lines is visible through TeeLanguage as well.
			TeeConst.Units.TeeConst.TeeLanguage=TeeCzechLanguage;
			// Runs after the list is in place, although it neither reads nor depends on the list;
			// the two steps are independent and are grouped only here.
			TeeCzechConstants();
		}
		/// <summary>
		/// Frees the list and leaves TeeCzechLanguage null, which lets a later TeeCreateCzech build
		/// a new one. This is the method whose delegate the class constructor hands to the
		/// finalization routine. When the field is already null, FreeAndNil receives nil and frees
		/// nothing, so running it twice leaves the same result.
		/// </summary>
		public static void Finalization()
		{
			// FreeAndNil takes its argument as a ref object, and C# accepts a ref argument only of
			// exactly that type. The TStringList field is therefore copied into an object local
			// first.
			object tempRefParam = TeeCzechLanguage;
			SysUtils.FreeAndNil(ref tempRefParam);
			// FreeAndNil sets the local to null, and casting null to TStringList gives null, so
			// copying it back leaves the field null.
			TeeCzechLanguage=(Borland.Vcl.TStringList)(tempRefParam);
		}
    /// <summary>
    /// This method has no statements, so the class constructor's call to it has no effect. Anything
    /// added here would run after the dependent units' class constructors and after the
    /// finalization delegate is registered.
    /// </summary>
    public static void initialization()
    {
    }
	}
}

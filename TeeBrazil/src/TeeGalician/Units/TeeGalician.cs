/*
 * Switches the charting library's user-interface text to Galician by overwriting shared static
 * message strings in TeeConst and TeeProCo and by building a KEY=Value translation list. The
 * static constructor first forces the type initializers of the units this code depends on, so
 * their own values exist before anything here reads or replaces them. It then passes Finalization,
 * wrapped in a _FinalizeHandler delegate, to __na72c6c8fc57917a5275fac75 and calls the empty
 * Initialization. TeeSetGalician is the public entry point: it builds the list once through
 * TeeCreateGalician, publishes it as TeeConst.TeeLanguage, runs TeeGalicianConstants and sets two
 * TeeConst flags. Finalization frees the list and clears the static field, so a later
 * TeeCreateGalician builds a fresh one.
 */
#pragma warning disable 109
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Vcl.Design;
    using TeeTranslate.Units;
    using TeeConst.Units;
    using TeeProCo.Units;
    
namespace TeeGalician.Units {
    /// <summary>
    /// All members are static, and the only state is the single list field; the message strings it
    /// changes belong to TeeConst and TeeProCo.
    /// </summary>
    public sealed class TeeGalician {
        
        /// <summary>
        /// The translation list shared with the charting code. It is null until TeeCreateGalician
        /// first runs, then holds the same TStringList instance for every later call, and is null
        /// again after Finalization frees it. TeeSetGalician stores this reference, not a copy, in
        /// TeeConst.TeeLanguage, so both names point to one object.
        /// </summary>
        public static TStringList TeeGalicianLanguage;
        
        /// <summary>
        /// Fixes the start-up order: the call for its own type, the reset of the list field, the
        /// dependency initializers in a set sequence, the hand-off of Finalization, then
        /// Initialization. It does not apply the translation itself; TeeSetGalician still has to be
        /// called for that.
        /// </summary>
        static TeeGalician() {
            // Asking the runtime to run the constructor of a type whose constructor is already
            // running on this thread returns without running it again, so this call does not
            // recurse.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeGalician).TypeHandle);

            // Starts the field as null, which is the condition TeeCreateGalician tests to decide
            // whether to build the list.
            TeeGalicianLanguage = null;

            // RunClassConstructor makes sure the named type's static constructor has run before
            // the next line. Doing this for each dependency, in this order, means their static
            // fields hold their own values before any code here reads or overwrites them.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

            // Classes supplies the TStringList type that TeeCreateGalician creates, and SysUtils
            // supplies FreeAndNil used by Finalization; both are initialized here, before either
            // is needed.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

            // TeeConst has to be initialized before TeeGalicianConstants runs: those assignments
            // replace its static strings, and three of them read TeeConst.TeeMsg_TeeExtension,
            // which has to be set by then to appear in the messages built from it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);

            // Same reason for TeeProCo, whose static fields receive many of the assignments in
            // TeeGalicianConstants.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);

            // Passes Finalization, wrapped in a Borland.Delphi._FinalizeHandler delegate, to
            // __na72c6c8fc57917a5275fac75. Finalization is the method that frees the list this
            // class builds.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            // Initialization has an empty body, so this call changes no state. Code added there
            // would run once, as the last step of the static constructor, after the dependencies
            // above are initialized.
            Initialization();
        }

        /// <summary>
        /// Overwrites the static message strings in TeeConst and TeeProCo with Galician text, one
        /// assignment at a time. Each assignment simply replaces the field, so running the method
        /// twice gives the same result. Where a field is assigned twice, the value assigned later
        /// in the method is the one left. The only value it reads is TeeConst.TeeMsg_TeeExtension,
        /// so it relies on TeeConst's static constructor having run, which the static constructor
        /// here arranges. TeeSetGalician calls it after publishing the list.
        /// </summary>
        internal static void TeeGalicianConstants() {

            TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 por Autor Exemplo";

            TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "O índice do primeiro valor da lenda debe ser> 0";

            TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Ancho da cor da lenda > 0%";

            TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Non hai Gráfico pai para validar o Orixe de datos";

            // %s is a placeholder. When the text is formatted with one string argument, that
            // argument takes its place, so the argument Table1 yields Orixe de datos non válido:
            // Table1. A translated text has to keep each placeholder.
            TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Orixe de datos non válido: %s";

            TeeConst.Units.TeeConst.TeeMsg_FillSample = "Rechear valores exemplo, número de valores debe ser > 0";

            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Eixo Data/Hora non pode ser Logarítmico";

            TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Valores Min. e Max. do Eixo Logarítmico deben ser >= 0";

            TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "% Separación de etiquetas debe ser > 0";

            TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Incremento do eixo debe ser >= 0";

            TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Valor mínimo do eixo debe ser <= Mínimo";

            TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Valor máximo de eixo debe ser >= Mínimo";

            TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Base do eixo logarítmico debe ser >= 2";

            TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Número de puntos por páxina debe ser >= 0";

            // %% stands for a literal percent sign, and each %d for an integer taken in order.
            // Formatted with 0 and 100, this reads % Efecto 3D debe estar entre 0 e 100.
            TeeConst.Units.TeeConst.TeeMsg_3dPercent = "%% Efecto 3D debe estar entre %d e %d";

            TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Non se permiten referencias circulares de Series";

            TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "Para unha mellor visualización requirese cor de 16k";

            // Two %s placeholders filled in order: with the arguments 25 and 200, the result is 25
            // de 200.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s de %s";

            // Same wording as the previous field, but the \r carriage return puts the second part
            // on a new line: with 25 and 200 it gives 25, a line break, then de 200.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rde %s";

            // A numeric format mask, not display text. # is an optional digit and 0 a digit that
            // is always written, so the integer part is never empty and at most two decimals
            // appear.
            TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";

            // In this mask the comma asks for thousands grouping and .### allows up to three
            // decimals. So 1234.5 formats as 1,234.5 and 2 as 2, with the separators taken from
            // the current locale settings.
            TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";

            // The quoted x10 is copied into the output literally, and E+0 asks for an exponent
            // that always shows its sign.
            TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";

            TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Título Eixo";

            TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Etiquetas Eixo";

            // The 0 and 60 are only part of the wording; nothing in this method checks that range.
            TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "O Intervalo de refresco debe estar entre 0 e 60";

            TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "¡O Series.ParentChart non son eu!";

            TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Línea";

            TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Punto";

            TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Area";

            TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Barra";

            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Barra Horiz.";

            TeeConst.Units.TeeConst.TeeMsg_Stack = "Apilado";

            TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Pastel";

            TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Circular";

            TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Línea rápida";

            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Línea Horiz.";

            // Eight sample names numbered 1 to 8, replaced one by one. Each field keeps its
            // number, so the translation does not change the order of the samples.
            TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Coches";

            TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Teléfonos";

            TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tablas";

            TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitores";

            TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lámparas";

            TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Teclados";

            TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Bicis";

            TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Sillas";

            // A font face name rather than a translation: whatever reads this field gets Courier
            // New as a name to request.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";

            TeeConst.Units.TeeConst.TeeMsg_Editing = "Editando %s";

            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Estandard";

            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Extendidas";

            TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funcions";

            // In a VCL caption an ampersand marks the next letter as the keyboard accelerator.
            // Here d becomes the shortcut, and the & itself is not drawn.
            TeeConst.Units.TeeConst.TeeMsg_EditChart = "E&ditar Gráfico...";

            TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Previsualizar...";

            TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&xportar Gráfico...";

            TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Eixos Personalizados...";

            // Two %s placeholders filled in order: formatting with Chart1 and TFoo gives Chart1:
            // Clase Editor non válida: TFoo.
            TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Clase Editor non válida: %s";

            TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: no ten cadro de edición";

            TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Flecha";

            TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Finalizar";

            TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Seguinte >";

            TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";

            // Ten Gantt sample labels numbered 1 to 10; only their texts change.
            TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Deseño";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Prototipo";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Desenvolvemento";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Ventas";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Testear";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Manufac.";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Debugando";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nova Versión";

            TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Finanzas";

            TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Trocar Título das Series";

            TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Novo Título da Serie:";

            TeeConst.Units.TeeConst.TeeMsg_DateTime = "Data/Hora";

            // These four fields hold the axis names used as message constants. The list built in
            // TeeCreateGalician has separate entries, such as LEFT AXIS, with their own wording,
            // so changing one does not change the other.
            TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Eixo superior";

            TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Eixo inferior";

            TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Eixo esquerdo";

            TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Eixo dereito";

            TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "¿Eliminar  %s?";

            TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "For&mato Data/Hora:";

            TeeConst.Units.TeeConst.TeeMsg_Default = "Defecto";

            TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "For&mato Valores:";

            TeeConst.Units.TeeConst.TeeMsg_Maximum = "Máximo";

            TeeConst.Units.TeeConst.TeeMsg_Minimum = "Mínimo";

            // One %s placeholder: with the argument Y it reads Incremento Deseado Y.
            TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "Incremento Deseado %s";

            TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Valor incorrecto. %s";

            // The bracketed parts describe the input layout, a number of days and then a time in
            // hh:nn:ss form. They are ordinary characters here, not placeholders.
            TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Introduzca [Nº de días] [hh:nn:ss]";

            TeeConst.Units.TeeConst.TeeMsg_SureToApply = "¿Aplicar cambios?";

            TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Series Seleccionadas)";

            TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Refrescar datos";

            // Numbers stored as strings. Any code that needs them as numbers has to convert the
            // text.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";

            TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "419";

            TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Sumar";

            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Restar";

            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Multiplicar";

            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Dividir";

            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Alto";

            TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Baixo";

            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Media";

            TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Forma";

            TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Burbullas";

            TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Copiar";

            TeeConst.Units.TeeConst.TeeMsg_None = "(ningún)";

            // The braces are part of the text itself and are kept exactly as written.
            TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Declaracions privadas }";

            TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Declaracions públicas }";

            TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";

            TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Tamaño do punteiro debe ser maior que cero";

            // These three fields receive English text, not Galician. They are still reassigned, so
            // the values set here replace whatever TeeConst held before.
            TeeConst.Units.TeeConst.tcAdditional = "Additional";

            TeeConst.Units.TeeConst.tcDControls = "Data Controls";

            TeeConst.Units.TeeConst.tcQReport = "QReport";

            TeeConst.Units.TeeConst.TeeMsg_About = "&Sobre o TeeChart...";

            TeeConst.Units.TeeConst.TeeMsg_DataSet = "Tabla/consulta";

            TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Tabla/consulta:";

            TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Rexistro único";

            TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "Orixe de &datos:";

            TeeConst.Units.TeeConst.TeeMsg_Summary = "Sumario";

            TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "O periodo da función debe ser >= 0";

            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "Asistente TeeChart";

            TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Quita&r";

            TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "&Abrir...";

            TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "¿Está seguro de pechar o Asistente TeeChart?";

            TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "O campo %s non existe";

            TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Eixo Prof.";

            TeeConst.Units.TeeConst.TeeMsg_PieOther = "Outro";

            // Plain sample strings that read the same in any language.
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";

            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";

            TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";

            TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";

            TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pastel";

            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Barra";

            TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Angulo";

            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Comenzo";

            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Fin";

            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "ProxTarea";

            TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Radio";

            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "Fin X";

            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "Fin Y";

            TeeConst.Units.TeeConst.TeeMsg_Legend = "Lenda";

            TeeConst.Units.TeeConst.TeeMsg_Title = "Título";

            TeeConst.Units.TeeConst.TeeMsg_Foot = "Pie";

            TeeConst.Units.TeeConst.TeeMsg_Period = "Periodo";

            // TeeMsg_PeriodRange is assigned again further down in this method. That later text is
            // the one left when the method returns.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Rango Periodo";

            TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Calcular %s cada:";

            TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Puntitos";

            // Built by concatenation at the moment this line runs, so it takes whatever
            // TeeConst.TeeMsg_TeeExtension holds then. Changing the extension afterwards does not
            // update this text. With an extension value of tee, the result is Gráfico non válido
            // en archivo *.tee.
            TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = ("Gráfico non válido en archivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension);

            // Same concatenation, with the extension placed between the two parts: for tee it
            // gives Formato do archivo *.tee incorrecto.
            TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = (("Formato do archivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension) + " incorrecto");

            // Here the extension is followed by " valeiro": for tee it gives Archivo *.tee
            // valeiro.
            TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = ("Archivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " valeiro");

            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Eixos Gráfico";

            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Propiedades e Eventos de Eixos";

            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Paredes do Gráfico";

            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Propiedades e Eventos da parede do gráfico";

            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Títulos do Gráfico";

            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Eventos e propiedades do título do gráfico";

            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Gráfico 3D";

            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Propiedades e eventos do gráfico 3D";

            TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Personalizado ";

            // The text is the same in both languages but the field is still assigned, so it ends
            // up with this value whatever TeeConst held.
            TeeConst.Units.TeeConst.TeeMsg_Series = "Series";

            TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Series...";

            // Two %d markers filled in order: page 2 of 5 gives Páxina 2 de 5.
            TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Páxina %d de %d";

            // One integer and no unit scaling: 2048 gives 2048 bytes.
            TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes";

            TeeConst.Units.TeeConst.TeeMsg_First = "Primeiro";

            TeeConst.Units.TeeConst.TeeMsg_Prior = "Anterior";

            TeeConst.Units.TeeConst.TeeMsg_Next = "Seguinte";

            TeeConst.Units.TeeConst.TeeMsg_Last = "Último";

            TeeConst.Units.TeeConst.TeeMsg_Insert = "Insertar";

            TeeConst.Units.TeeConst.TeeMsg_Delete = "Eliminar";

            // TeeMsg_Edit is set to the same text again further down, so the repeat leaves its
            // value unchanged.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Editar";

            TeeConst.Units.TeeConst.TeeMsg_Post = "Gardar";

            TeeConst.Units.TeeConst.TeeMsg_Cancel = "Cancelar";

            TeeConst.Units.TeeConst.TeeMsg_All = "(todas)";

            TeeConst.Units.TeeConst.TeeMsg_Index = "Indice";

            TeeConst.Units.TeeConst.TeeMsg_Text = "Texto";

            TeeConst.Units.TeeConst.TeeMsg_AsBMP = "como &Bitmap";

            // Dialog filter strings are description|pattern pairs separated by |. This one has a
            // single pair, so it offers one entry labelled Bitmaps (*.bmp) that matches *.bmp.
            TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";

            TeeConst.Units.TeeConst.TeeMsg_AsEMF = "como &Metafile";

            // Four parts make two pairs, so there are two filter entries, in this order: enhanced
            // metafiles matching *.emf, then metafiles matching *.wmf.
            TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Metafiles mellorados (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";

            TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "A propiedade Panel non está asignada.";

            TeeConst.Units.TeeConst.TeeMsg_Normal = "Normal";

            TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Sin Borde";

            TeeConst.Units.TeeConst.TeeMsg_Dotted = "Puntos";

            TeeConst.Units.TeeConst.TeeMsg_Colors = "Cores";

            TeeConst.Units.TeeConst.TeeMsg_Filled = "Recheo";

            TeeConst.Units.TeeConst.TeeMsg_Marks = "Marcas";

            TeeConst.Units.TeeConst.TeeMsg_Stairs = "Escaleiras";

            TeeConst.Units.TeeConst.TeeMsg_Points = "Puntos";

            TeeConst.Units.TeeConst.TeeMsg_Height = "Altura";

            TeeConst.Units.TeeConst.TeeMsg_Hollow = "Hueco";

            TeeConst.Units.TeeConst.TeeMsg_Point2D = "Punto 2D";

            TeeConst.Units.TeeConst.TeeMsg_Triangle = "Triángulos";

            TeeConst.Units.TeeConst.TeeMsg_Star = "Estrela";

            TeeConst.Units.TeeConst.TeeMsg_Circle = "Circulo";

            TeeConst.Units.TeeConst.TeeMsg_DownTri = "Tri. Baixo";

            TeeConst.Units.TeeConst.TeeMsg_Cross = "Cruz";

            TeeConst.Units.TeeConst.TeeMsg_Diamond = "Diamante";

            // TeeMsg_NoLines is assigned again further down, with Sen Líneas. That later value is
            // the one kept after the method returns.
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Sin líneas";

            TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Apilado 100%";

            TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Pirámide";

            TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipse";

            TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Pirámide Inv.";

            TeeConst.Units.TeeConst.TeeMsg_Sides = "Caras";

            TeeConst.Units.TeeConst.TeeMsg_SideAll = "Todas as caras";

            TeeConst.Units.TeeConst.TeeMsg_Patterns = "Patrones";

            TeeConst.Units.TeeConst.TeeMsg_Exploded = "Expandido";

            TeeConst.Units.TeeConst.TeeMsg_Shadow = "Sombra";

            TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Semi Tarta";

            TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Rectángulo";

            TeeConst.Units.TeeConst.TeeMsg_VertLine = "Lín.Vert.";

            TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Lín.Horiz.";

            TeeConst.Units.TeeConst.TeeMsg_Line = "Línea";

            TeeConst.Units.TeeConst.TeeMsg_Cube = "Cubo";

            TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Aspa";

            TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Non se pode localizar a carpeta Temp";

            TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Non se pode crear archivo Temp";

            // %d takes an integer error code; the rest of the sentence is fixed text.
            TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Non se pode enviar Gráfico por correo elec. Error Mapi: %d";

            // Two integers in order: for an index of 7 with five series, the arguments 7 and 4
            // give Borrar Series: Indice de Series fora dos límites 7 (0 a 4).
            TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Borrar Series: Indice de Series fora dos límites %d (0 a %d).";

            TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Linguaxe...";

            // From here on, TeeProCo fields are mixed with TeeConst ones. The TeeProCo fields
            // already hold their own values, because the static constructor forced TeeProCo's
            // class constructor to run first.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polar";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Vela";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volumen";

            TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Superfície";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Contorno";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "Puntos 3D";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Donut";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Cursor";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Barras 3D";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Vela Grande";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Punto Línea";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histograma";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Caida de Auga";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Rosa dos Ventos";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Reloxo";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "Rella de Cor";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "Esquema Vertical";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Esquema Horizontal";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Union de Barras";

            TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Pirámide";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Mapa";

            // As with the refresh interval, the 1 to 20 range is only wording; nothing in this
            // method checks it.
            TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "O grado polinomial debe estar entre 1 e 20";

            // The lower bound 1 is fixed in the text, and the upper bound comes from %d: with 6 it
            // reads O índice da matriz de vectores debe estar entre 1 e 6.
            TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "O índice da matriz de vectores debe estar entre 1 e %d";

            TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Non é posible calcular a axuste";

            // This is the second assignment to TeeMsg_PeriodRange. It replaces the earlier Rango
            // Periodo text.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "O periodo debe ser >= 0";

            TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Peso de Promedio Exp. debe estar entre 0 e 1";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Barras de Error";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Error";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Alto-Baixo";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momento";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Mom. División";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Promedio Exp.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Media Móbil";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Media Móbil Exp.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Axuste á Curva";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Tendencia";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Tendencia Exp.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Tendencia Logarítm.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Acumular";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Desviación Estand.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Raiz Media Cuad.";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Estocástico";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Contar";

            TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Abrir TeeChart...";

            TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Gardar TeeChart...";

            TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "Archivos TeeChart Pro";

            TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Outras";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Estadísticas";

            TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Non podo localizar o formulario %s";

            // %d comes first and %s second: the code 404 and a URL give Código de error: 404
            // descargando gráfico da Web: followed by that URL.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Código de error: %d descargando gráfico da Web: %s";

            TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Código de error: %d descargando datos de series da Web: %s";

            TeeConst.Units.TeeConst.TeeMsg_Test = "Test...";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Data";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Apertura";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Alto";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Baixo";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Peche";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Desplazar";

            TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "Error Est.";

            TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Rella3D";

            TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "O Número de puntos Bezier debe ser > 1";

            // The TeeCommanMsg fields are separate variables from the TeeMsg fields with similar
            // names, so each one has to be set on its own.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normal";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Editar";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Imprimir";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Copiar";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Gardar";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";

            // Two integers, each followed by a degree sign: 30 and 15 give Rotación: 30°
            // Elevación: 15°.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotación: %d° Elevación: %d°";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Rotar";

            // Two integers in order: -10 and 25 give Desp.Horiz.: -10 Desp.Vert.: 25.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Desp.Horiz.: %d Desp.Vert.: %d";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Mover";

            // %d, then %%, which prints one percent sign: 150 gives Ampliar: 150 %.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Ampliar: %d %%";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Ampliar";

            // Same pattern with a 3D prefix: 40 gives 3D: 40 %.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Profondidade";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Chart";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Panel";

            // %s takes the text placed between Arrastrar and para Rotar. The three labels that
            // follow use the same single-placeholder form.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Arrastrar %s para Rotar";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Arrastrar %s para Mover";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Arrastrar %s para Zoom";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Arrastrar %s para Profundidad 3D";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Arrastrar botón esq. para ampliar, der. para desplazar";

            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Arrastrar Porción do Pastel para expandir.";

            // Two integers and a literal percent sign: slice 3 expanded by 20 gives Porción: 3
            // Expandida: 20 %.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Porción: %d Expandida: %d %%";

            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "O Número de puntos debe ser >= 4";

            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Todos os puntos estan alineados.";

            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Puntos similares - non se poden calcular triángulos.";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Sup. Triáng.";

            TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Todas as Series";

            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Editar";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Financieiras";

            TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Cursor";

            TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Arrastrar Marcas";

            TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Flechas en Eixos";

            TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Debuxar Líneas";

            TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Punto máis cercano";

            TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Bandas de cor";

            TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Líneas de cor";

            TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Rotar";

            TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Imaxe";

            TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Marcas";

            TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool = "Anotación";

            TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Non podo eliminar o componente heredado. (Ancestor)";

            TeeProCo.Units.TeeProCo.TeeMsg_Load = "Cargar...";

            TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Non hai Series seleccionadas";

            TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Chart";

            TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Chart Series";

            // A caption with an & accelerator, paired with a Hint field that has none. The
            // accelerator letter is 3 here and A in the next caption.
            TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";

            TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Intercambiar 2D / 3D";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Activo";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Mostrar / Ocultar Series";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Editar Gráfico";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Editar...";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Copiar o portapapeles";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Copiar";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Previsualización do gráfico";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Imprimir...";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Mostrar / Ocultar Eixos";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Eixos";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Mostrar / Ocultar rella";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Rejillas";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Mostrar / Ocultar lenda";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Lenda";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Editar Series";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Mostrar / Ocultar marcas de series";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Marcas";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Gardar Gráfico";

            TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Gardar...";

            TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Barras";

            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Sen Apertura";

            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Sen Peche";

            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Sen Líneas";

            TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Sen valor Alto";

            TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Sen valor Baixo";

            TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Rango de Cor";

            TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Alambres";

            TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Puntos";

            TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Posicions";

            TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Sen rella";

            TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Sen punto";

            TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Sen línea";

            TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Etiquetas";

            TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Sen circulo";

            TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Líneas";

            TeeProCo.Units.TeeProCo.TeeMsg_Border = "Borde";

            TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Resistencia";

            TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reactancia";

            TeeProCo.Units.TeeProCo.TeeMsg_Column = "Columna";

            TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separador";

            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segmento ";

            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Funil";

            // A numeric mask rather than words: 0.00 writes at least one integer digit and exactly
            // two decimals.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";

            TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Rebasar cuota";

            // Starts with a space, as does the next text. The space is part of the value and keeps
            // it apart from anything written just before it.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " entre cuota";

            TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " o debaixo da cuota";

            TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Calendario";

            TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "Tendencias";

            TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "Imaxe Punto";

            TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "Imaxe Barra";

            TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "SeriesText: O campo debe ser maior que cero.";

            TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "como &JPEG";

            // Uses the same description|pattern filter form, with one pair for each of the JPEG,
            // GIF, PNG, PCX and VML entries set here.
            TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "Archivos JPEG (*.jpg)|*.jpg";

            TeeConst.Units.TeeConst.TeeMsg_AsGIF = "como &GIF";

            TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "Archivos GIF (*.gif)|*.gif";

            TeeConst.Units.TeeConst.TeeMsg_AsPNG = "como &PNG";

            TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "Archivos PNG (*.png)|*.png";

            TeeConst.Units.TeeConst.TeeMsg_AsPCX = "como PC&X";

            TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "Archivos PCX (*.pcx)|*.pcx";

            TeeConst.Units.TeeConst.TeeMsg_AsVML = "como &VML (HTM)";

            TeeConst.Units.TeeConst.TeeMsg_VMLFilter = "Archivos VML (*.htm)|*.htm";

            TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Orixe";

            TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Transparencia";

            TeeProCo.Units.TeeProCo.TeeMsg_Box = "Caixa";

            TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";

            TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";

            TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Núm Páxina";

            TeeConst.Units.TeeConst.TeeMsg_TextFile = "Archivos Texto";

            TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradiente";

            TeeConst.Units.TeeConst.TeeMsg_WantToSave = "¿Desea gardar %s?";

            TeeConst.Units.TeeConst.TeeMsg_Property = "Propiedad";

            TeeConst.Units.TeeConst.TeeMsg_Value = "Valor";

            TeeConst.Units.TeeConst.TeeMsg_Yes = "Sí";

            TeeConst.Units.TeeConst.TeeMsg_No = "No";

            TeeConst.Units.TeeConst.TeeMsg_Image = "(imagen)";

            TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Arrastrar Puntos";

            TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";

            TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";

            TeeConst.Units.TeeConst.TeeMsg_View2D = "2D";

            TeeConst.Units.TeeConst.TeeMsg_Outline = "Perfíl";

            TeeProCo.Units.TeeProCo.TeeMsg_Stop = "Parar";

            TeeProCo.Units.TeeProCo.TeeMsg_Execute = "Executar !";

            TeeProCo.Units.TeeProCo.TeeMsg_Themes = "Temas";

            TeeProCo.Units.TeeProCo.TeeMsg_LightTool = "Iluminación 2D";

            TeeProCo.Units.TeeProCo.TeeMsg_Current = "Actual";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation = "Correlación";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance = "Varianza";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D = "Burbuxa 3D";

            // The \r splits the caption into two lines, Horizontal and then Histograma.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram = "Horizontal\rHistograma";

            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter = "Perímetro";

            TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestTool = "Superfície mais cercana";

            TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool = "Scroll do eixo";

            TeeProCo.Units.TeeProCo.TeeMsg_RectangleTool = "Rectángulo";

            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar = "Barra Polar";

            TeeProCo.Units.TeeProCo.TeeMsg_AsWapBitmap = "Bitmap WAP";

            TeeProCo.Units.TeeProCo.TeeMsg_WapBMPFilter = "Bitmaps WAP (*.wbmp)|*.wbmp";

            TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries = "Clip Series";

            TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandTool = "Series de Bandas";
        }

        /// <summary>
        /// Builds the Galician translation list on the first call and leaves it alone after that.
        /// The list is filled from one string in which each line ended by \r is a KEY=Value pair.
        /// The keys are upper-case English texts, with a few exceptions such as Dif. Limit, and the
        /// values are the Galician replacements. The method only fills TeeGalicianLanguage;
        /// TeeSetGalician is what publishes it through TeeConst.TeeLanguage.
        /// </summary>
        public static void TeeCreateGalician() {
            // Later calls skip the block and keep the existing instance, so references already
            // handed out still point to the same list. After Finalization has set the field to
            // null, the next call builds a new list.
            if ((TeeGalicianLanguage == null)) {
                // A new, empty TStringList. The single Text assignment below fills it, rather than
                // separate Add calls.
                TeeGalicianLanguage = new TStringList();

                // Assigning Text replaces the contents and splits the string at line breaks, here
                // the \r characters, giving one entry per pair. The final \r ends the last pair
                // without adding an empty entry. The part before the first = is the name, so NEXT
                // >=Seguinte > gives the name NEXT > and the value Seguinte >. By default, lookups
                // by name ignore case, so Dif. Limit and DIF. LIMIT match the same name and the
                // first such line wins. Keys such as DELETE %S ? hold an upper-case placeholder,
                // while their values keep %s.
                TeeGalicianLanguage.Text = "LABELS=Textos\rDATASET=Tabla\rALL RIGHTS RESERVED.=Todos os Dereitos Reservados.\rAPPLY=Aplicar" +
                    "\rCLOSE=Pechar\rOK=Aceptar\rABOUT TEECHART PRO V7.0=Acerca de TeeChart Pro v7.0\rOPTIONS=Op" +
                    "cions\rFORMAT=Formato\rTEXT=Texto\rGRADIENT=Gradiente\rSHADOW=Sombra\rPOSITION=Posición" +
                    "\rLEFT=Esquerda\rTOP=Arriba\rCUSTOM=Person.\rPEN=Lápiz\rPATTERN=Trama\rSIZE=Tamaño" +
                    "\rBEVEL=Marco\rINVERTED=Invertido\rINVERTED SCROLL=Desplaz. Invertido\rBORDER=Borde" +
                    "\rORIGIN=Orixe\rUSE ORIGIN=Usar Orixe\rAREA LINES=Líneas Area\rAREA=Area\rCOLOR=Cor" +
                    "\rSERIES=Series\rSUM=Suma\rDAY=Dia\rQUARTER=Trimestre\r(MAX)=(max)\r(MIN)=(min)\rVISIBLE=V" +
                    "isible\rCURSOR=Cursor\rGLOBAL=Global\rX=X\rY=Y\rZ=Z\r3D=3D\rHORIZ. LINE=Línea Horiz.\rLABEL " +
                    "AND PERCENT=Etiqueta e Porcentaxe\rLABEL AND VALUE=Etiqueta e Valor\rLABEL AND PERCE" +
                    "NT TOTAL=Etiqueta Porc. Total\rPERCENT TOTAL=Total Porcentaxe\rMSEC.=msec.\rSUBTRACT=Res" +
                    "tar\rMULTIPLY=Multiplicar\rDIVIDE=Dividir\rSTAIRS=Escaleiras\rMOMENTUM=Momento\rAVERAGE=Me" +
                    "dia\rXML=XML\rHTML TABLE=Tabla HTML\rEXCEL=Excel\rNONE=Ningun\r(NONE)=Ningunha\rWIDTH=Ancho" +
                    "\rHEIGHT=Alto\rCOLOR EACH=Corea Cada\rSTACK=Apilar\rSTACKED=Apilado\rSTACKED 100%=Apilado" +
                    " 100%\rAXIS=Eixo\rLENGTH=Lonxitude\rCANCEL=Cancelar\rSCROLL=Desplazamento\rINCREMENT=Incre" +
                    "mento\rVALUE=Valor\rSTYLE=Estilo\rJOIN=Unión\rAXIS INCREMENT=Incremento do Eixo\rAXIS MAXI" +
                    "MUM AND MINIMUM=M\u00E1ximo e Mínimo do Eixo\r% BAR WIDTH=Ancho Barra %\r% BAR OFFSET=Desp" +
                    "laz. Barra %\rBAR SIDE MARGINS=Marxes Laterais\rAUTO MARK POSITION=Posición Marcas Auto." +
                    "\rDARK BAR 3D SIDES=Lados Barra Oscuros\rMONOCHROME=Monocromo\rCOLORS=Cores\rDEFAULT=Defec" +
                    "to\rMEDIAN=Mediana\rIMAGE=Imaxe\rDAYS=Dias\rWEEKDAYS=Laborables\rTODAY=Hoxe\rSUNDAY=Domingo" +
                    "\rMONTHS=Meses\rLINES=Líneas\rUPPERCASE=Maiúsculas\rSTICK=Candle\rCANDLE WIDTH=Ancho Can" +
                    "dle\rBAR=Barra\rOPEN CLOSE=Aper. Cierre\rDRAW 3D=Debuxar 3D\rDARK 3D=Escuro 3D\rSHOW OPEN" +
                    "=Ver Apertura\rSHOW CLOSE=Ver Peche\rUP CLOSE=Pechar Arriba\rDOWN CLOSE=Pechar Abaixo\rC" +
                    "IRCLED=Circular\rCIRCLE=Círculo\r3 DIMENSIONS=3 Dimensions\rROTATION=Rotación\rRADIUS=Rad" +
                    "ios\rHOURS=Horas\rHOUR=Hora\rMINUTES=Minutos\rSECONDS=Segundos\rFONT=Fuente\rINSIDE=Interi" +
                    "or\rROTATED=Rotar\rROMAN=Romanos\rTRANSPARENCY=Transpar" +
                    "encia\rDRAW BEHIND=Debuxar Detrás\rRANGE=Rango\rPALETTE=" +
                    "Paleta\rSTEPS=Pasos\rGRID=Rella\rGRID SIZE=Tamaño da Rella\rALLOW DRAG=Permite arrastrar" +
                    "\rAUTOMATIC=Automático\rLEVEL=Nivel\rLEVELS POSITION=Posición Niveles\rSNAP=Axustar" +
                    "\rFOLLOW MOUSE=Seguir Ratón\rTRANSPARENT=Transparente\rROUND FRAME=Marco Redondo\rFRAME=" +
                    "Marco\rSTART=Inicio\rEND=Final\rMIDDLE=Medio\rNO MIDDLE=Sen Medio\rDIRECTION=Dirección\rD" +
                    "ATASOURCE=Orixe de Datos\rAVAILABLE=Disponibles\rSELECTED=Seleccionados\rCALC=Calcular" +
                    "\rGROUP BY=Agrupar por\rOF=de\rHOLE %=Buraco %\rRESET POSITIONS=Posicions defecto\rMOUSE B" +
                    "UTTON=Botón Ratón\rENABLE DRAWING=Permite Debuxar\rENABLE SELECT=Permite Seleccionar" +
                    "\rORTHOGONAL=Ortogonal\rANGLE=Angulo\rZOOM TEXT=Amplia Textos\rPERSPECTIVE=Perspectiva" +
                    "\rZOOM=Ampliar\rELEVATION=Elevación\rBEHIND=Detrás\rAXES=Eixos\rSCALES=Escalas\rTITLE=Títu" +
                    "lo\rTICKS=Marcas\rMINOR=Menores\rCENTERED=Centrado\rCENTER=Centro\rPATTERN COLOR EDITOR=" +
                    "Editor de Trama\rSTART VALUE=Valor Inicial\rEND VALUE=Valor Final\rCOLOR MODE=Modo de " +
                    "Cor\rLINE MODE=Modo da Línea\rHEIGHT 3D=Alto 3D\rOUTLINE=Borde\rPRINT PREVIEW=Imprimir" +
                    "\rANIMATED=Animado\rALLOW=Permitir\rDASH=Líneas\rDOT=Puntos\rDASH DOT DOT=Línea Punto" +
                    " Punto\rPALE=Suave\rSTRONG=Forte\rWIDTH UNITS=Unidades\rFOOT=Pie\rSUBFOOT=Sub Pie\rSUBTI" +
                    "TLE=Subtítulo\rLEGEND=Lenda\rCOLON=Dous puntos\rAXIS ORIGIN=Orixe Eixo\rUNITS=Unidades" +
                    "\rPYRAMID=Pirámide\rDIAMOND=Diamante\rCUBE=Cubo\rTRIANGLE=Triángulo\rSTAR=Estrela" +
                    "\rSQUARE=Cadrado\rDOWN TRIANGLE=Triángulo Invert.\rSMALL DOT=Puntito\rLOAD=Cargar" +
                    "\rFILE=Archivo\rRECTANGLE=Rectángulo\rHEADER=Cabecera\rCLEAR=Borrar\rONE HOUR=Unha Hora" +
                    "\rONE YEAR=Un Ano\rELLIPSE=Elipse\rCONE=Cono\rARROW=Flecha\rCYLLINDER=Cilindro\rTIME=Hora" +
                    "\rBRUSH=Trama\rLINE=Línea\rVERTICAL LINE=Línea Vertical\rAXIS ARROWS=Flechas en Eixos" +
                    "\rMARK TIPS=Suxerencias\rDASH DOT=Línea Punto\rCOLOR BAND=Bandas de Cor\rCOLOR LINE=Lin" +
                    "ea de Cor\rINVERT. TRIANGLE=Triángulo Invert.\rINVERT. PYRAMID=Pirámide Invert.\rINVERTE" +
                    "D PYRAMID=Pirámide Invert.\rSERIES DATASOURCE TEXT EDITOR=Editor de Orixe de Datos de T" +
                    "exto\rSOLID=Sólido\rWIREFRAME=Alambres\rDOTFRAME=Puntos\rSIDE BRUSH=Trama Lateral\rSIDE=A" +
                    "l lado\rSIDE ALL=Lateral\rROTATE=Rotar\rSMOOTH PALETTE=Paleta suavizada\rCHART TOOLS GAL" +
                    "LERY=Galería de Ferramentas\rADD=Añadir\rBORDER EDITOR=Editor de Borde\rDRAWING MODE=Mod" +
                    "o de Debuxo\rCLOSE CIRCLE=Pechar Círculo\rPICTURE=Imaxe\rNATIVE=Nativo\rDATA=Datos\rKEEP AS" +
                    "PECT RATIO=Manter proporción\rCOPY=Copiar\rSAVE=Guardar\rSEND=Enviar\rINCLUDE SERIES DATA" +
                    "=Incluir Datos de Series\rFILE SIZE=Tamaño do Archivo\rINCLUDE=Incluir\rPOINT INDEX=Ind" +
                    "ice de Puntos\rPOINT LABELS=Etiquetas de Puntos\rDELIMITER=Delimitador\rDEPTH=Profund.\rC" +
                    "OMPRESSION LEVEL=Nivel Compresión\rCOMPRESSION=Compresión\rPATTERNS=Tramas\rLABEL=Etiquet" +
                    "a\rGROUP SLICES=Agrupar porciones\rEXPLODE BIGGEST=Separar Porción\rTOTAL ANGLE=Angulo T" +
                    "otal\rHORIZ. SIZE=Tamaño Horiz.\rVERT. SIZE=Tamaño Vert.\rSHAPES=Formas\rINFLATE MARGINS=" +
                    "Ampliar Marxes\rQUALITY=Calidade\rSPEED=Velocidade\r% QUALITY=% Calidade\rGRAY SCALE=Esca" +
                    "la de Grises\rPERFORMANCE=Mellor\rBROWSE=Seleccionar\rTILED=Mosaico\rHIGH=Alto\rLOW=Baixo" +
                    "\rDATABASE CHART=Gráfico con Base de Datos\rNON DATABASE CHART=Gráfico sen Base de Dato" +
                    "s\rHELP=Ayuda\rNEXT >=Seguinte >\r< BACK=< Anterior\rTEECHART WIZARD=Asistente de TeeChart" +
                    "\rPERCENT=Porcentual\rPIXELS=Pixels\rERROR WIDTH=Ancho Error\rENHANCED=Mellorado\rVISIBLE " +
                    "WALLS=Ver Paredes\rACTIVE=Activo\rDELETE=Borrar\rALIGNMENT=Alineación\rADJUST FRAME=Axust" +
                    "ar Marco\rHORIZONTAL=Horizontal\rVERTICAL=Vertical\rVERTICAL POSITION=Posición Vertical\r" +
                    "NUMBER=Número\rLEVELS=Niveles\rOVERLAP=Sobreponer\rSTACK 100%=Apilar 100%\rMOVE=Mover" +
                    "\rCLICK=Clic\rDELAY=Retraso\rDRAW LINE=Debuxar Línea\rFUNCTIONS=Funcions\rSOURCE SERIES=S" +
                    "eries Orixe\rABOVE=Arriba\rBELOW=Abaixo\rDif. Limit=Límite Dif.\rWITHIN=Dentro\rEXTENDED=" +
                    "Extendidas\rSTANDARD=Estandard\rSTATS=Estadística\rFINANCIAL=Financieiras\rOTHER=Outras" +
                    "\rTEECHART GALLERY=Galería de Gráficos TeeChart\rCONNECTING LINES=Líneas de Conexión" +
                    "\rREDUCTION=Reducción\rLIGHT=Luz\rINTENSITY=Intensidade\rFONT OUTLINES=Borde Fuentes" +
                    "\rSMOOTH SHADING=Sombras suaves\rAMBIENT LIGHT=Luz Ambiente\rMOUSE ACTION=Acción do Ra" +
                    "tón\rCLOCKWISE=Segun horario\rANGLE INCREMENT=Incremento Angulo\rRADIUS INCREMENT=Increm" +
                    "ento Radio\rPRINTER=Impresora\rSETUP=Opcions\rORIENTATION=Orientación\rPORTRAIT=Vertical" +
                    "\rLANDSCAPE=Horizontal\rMARGINS (%)=Marxes (%)\rMARGINS=Marxes\rDETAIL=Detalle\rMORE=Más" +
                    "\rPROPORTIONAL=Proporcional\rVIEW MARGINS=Ver Marxes\rRESET MARGINS=Márg. Defecto\rPRINT=" +
                    "Imprimir\rTEEPREVIEW EDITOR=Editor Impresión Preliminar\rALLOW MOVE=Permitir Mover\rALLOW" +
                    " RESIZE=Permitir Redimensionar\rSHOW IMAGE=Ver Imaxe\rDRAG IMAGE=Arrastrar Imaxe\rAS BIT" +
                    "MAP=Como mapa de bits\rSIZE %=Tamaño %\rFIELDS=Campos\rSOURCE=Orixe\rSEPARATOR=Separador" +
                    "\rNUMBER OF HEADER LINES=Líneas de cabecera\rCOMMA=Coma\rEDITING=Editando\rTAB=Tabulación" +
                    "\rSPACE=Espacio\rROUND RECTANGLE=Rectáng. Redondeado\rBOTTOM=Abaixo\rRIGHT=Dereita\rC PEN=" +
                    "Lápiz C\rR PEN=Lápiz R\rC LABELS=Textos C\rR LABELS=Textos R\rMULTIPLE BAR=Barras Múltipl" +
                    "es\rMULTIPLE AREAS=Areas Múltiples\rSTACK GROUP=Grupo de Apilado\rBOTH=Ambos\rBACK DIAGO" +
                    "NAL=Diagonal Invertida\rB.DIAGONAL=Diagonal Invertida\rDIAG.CROSS=Cruz en Diagonal\rWHIS" +
                    "KER=Whisker\rCROSS=Cruz\rDIAGONAL CROSS=Cruz en Diagonal\rLEFT RIGHT=Esquerda Dereita\rRI" +
                    "GHT LEFT=Dereita Esquerda\rFROM CENTER=Desde o centro\rFROM TOP LEFT=Desde Esq. Arriba" +
                    "\rFROM BOTTOM LEFT=Desde Esq. Abaixo\rSHOW WEEKDAYS=Ver Laborables\rSHOW MONTHS=Ver Mese" +
                    "s\rSHOW PREVIOUS BUTTON=Ver Botón Anterior\rSHOW NEXT BUTTON=Ver Botón Seguinte\rTRAILING" +
                    " DAYS=Ver outros Días\rSHOW TODAY=Ver Hoxe\rTRAILING=Outros Días\rLOWERED=Afundido\rRAISED" +
                    "=Elevado\rHORIZ. OFFSET=Desplaz. Horiz.\rVERT. OFFSET=Desplaz. Vert.\rINNER=Dentro\rLEN=L" +
                    "ong.\rAT LABELS ONLY=Sólo nas etiquetas\rMAXIMUM=Máximo\rMINIMUM=Mínimo\rCHANGE=Cambiar" +
                    "\rLOGARITHMIC=Logarítmico\rLOG BASE=Base Log.\rDESIRED INCREMENT=Incremento\r(INCREMENT)" +
                    "=(Incremento)\rMULTI-LINE=Multi-Línea\rMULTI LINE=Multilínea\rRESIZE CHART=Redim. Gráfico" +
                    "\rX AND PERCENT=X e Porcentaxe\rX AND VALUE=X e Valor\rRIGHT PERCENT=Porcentaxe dereita" +
                    "\rLEFT PERCENT=Porcentaxe esquerda\rLEFT VALUE=Valor esquerda\rRIGHT VALUE=Valor dereita" +
                    "\rPLAIN=Texto\rLAST VALUES=Ultimos Valores\rSERIES VALUES=Valores das Series\rSERIES NAM" +
                    "ES=Nombres das Series\rNEW=Novo\rEDIT=Editar\rPANEL COLOR=Cor do fondo\rTOP BOTTOM=Arriba" +
                    " Abaixo\rBOTTOM TOP=Abaixo Arriba\rDEFAULT ALIGNMENT=Alineación defecto\rEXPONENTIAL=Expo" +
                    "nencial\rLABELS FORMAT=Formato Etiquetas\rMIN. SEPARATION %=Min. Separación %\rYEAR=Ano" +
                    "\rMONTH=Mes\rWEEK=Semana\rWEEKDAY=Dia Laborable\rMARK=Marcas\rROUND FIRST=Redondear primei" +
                    "ra\rLABEL ON AXIS=Etiqueta en eixo\rCOUNT=Número\rPOSITION %=Posición %\rSTART %=Empeza %" +
                    "\rEND %=Termina %\rOTHER SIDE=Lado oposto\rINTER-CHAR SPACING=Espacio entre caracteres" +
                    "\rVERT. SPACING=Espaciado Vertical\rPOSITION OFFSET %=Desplazamento %\rGENERAL=Xeral" +
                    "\rMANUAL=Manual\rPERSISTENT=Persistente\rPANEL=Panel\rALIAS=Alias\r2D=2D\rADX=ADX\rBOLLING" +
                    "ER=Bollinger\rTEEOPENGL EDITOR=Editor de OpenGL\rFONT 3D DEPTH=Profund. Fuentes\rNORMAL=" +
                    "Normal\rTEEFONT EDITOR=Editor de Fuente\rCLIP POINTS=Ocultar\rCLIPPED=Oculta\r3D %=3D %" +
                    "\rQUANTIZE=Cuantifica\rQUANTIZE 256=Cuantifica 256\rDITHER=Reduce\rVERTICAL SMALL=Vertic" +
                    "al Pequeno\rHORIZ. SMALL=Horizontal Pequeno\rDIAG. SMALL=Diagonal Pequeno\rBACK DIAG. SMA" +
                    "LL=Diagonal Invert. Peq.\rDIAG. CROSS SMALL=Cruz Diagonal Peq.\rMINIMUM PIXELS=Mínimos p" +
                    "ixels\rALLOW SCROLL=Permitir Desplaz.\rSWAP=Cambiar\rGRADIENT EDITOR=Editor de Gradiente" +
                    "\rTEXT STYLE=Estilo do texto\rDIVIDING LINES=Líneas de División\rSYMBOLS=Símbolos\rCHE" +
                    "CK BOXES=Casillas\rFONT SERIES COLOR=Cor das Series\rLEGEND STYLE=Estilo da Lenda\rPOINTS" +
                    " PER PAGE=Puntos por páxina\rSCALE LAST PAGE=Escalar última páxina\rCURRENT PAGE LEGEND" +
                    "=Lenda con páxina actual\rBACKGROUND=Fondo\rBACK IMAGE=Imaxe fondo\rSTRETCH=Axustar\rTIL" +
                    "E=Mosaico\rBORDERS=Bordes\rCALCULATE EVERY=Calcular cada\rNUMBER OF POINTS=Número de puntos" +
                    "\rRANGE OF VALUES=Rango de valores\rFIRST=Primeiro\rLAST=Ultimo\rALL POINTS=Todos os punto" +
                    "s\rDATA SOURCE=Orixe de Datos\rWALLS=Parede\rPAGING=Páxina\rCLONE=Duplicar\rTITLES=Título" +
                    "\rTOOLS=Ferramentas\rEXPORT=Exportar\rCHART=Gráfico\rBACK=Fondo\rLEFT AND RIGHT=Esq. e Der" +
                    "eita\rSELECT A CHART STYLE=Seleccione tipo de Gráfico\rSELECT A DATABASE TABLE=Seleccione" +
                    " unha Tabla\rTABLE=Tabla\rSELECT THE DESIRED FIELDS TO CHART=Seleccione os campos a grafi" +
                    "car\rSELECT A TEXT LABELS FIELD=Campo de etiquetas\rCHOOSE THE DESIRED CHART TYPE=Selecci" +
                    "one o tipo dexesado\rCHART PREVIEW=Visión Preliminar\rSHOW LEGEND=Ver Lenda\rSHOW MARKS=V" +
                    "er Marcas\rFINISH=Rematar\rRANDOM=Aleatorio\rDRAW EVERY=Debuxar cada\rARROWS=Flechas\rASCEND" +
                    "ING=Ascendente\rDESCENDING=Descendente\rVERTICAL AXIS=Eixo Vertical\rDATETIME=Data/Hora" +
                    "\rTOP AND BOTTOM=Superior e Inferior\rHORIZONTAL AXIS=Eixo Horizontal\rPERCENTS=Porcenta" +
                    "xes\rVALUES=Valores\rFORMATS=Formatos\rSHOW IN LEGEND=Ver en Lenda\rSORT=Orden\rMARKS=Mar" +
                    "cas\rBEVEL INNER=Marco interior\rBEVEL OUTER=Marco exterior\rPANEL EDITOR=Editor de Pane" +
                    "l\rCONTINUOUS=Continuos\rHORIZ. ALIGNMENT=Alineación Horiz.\rEXPORT CHART=Exportar Gráfic" +
                    "o\rBELOW %=Inferior a %\rBELOW VALUE=Inferior a Valor\rNEAREST POINT=Punto cercano\rDRAG " +
                    "MARKS=Mover Marcas\rTEECHART PRINT PREVIEW=Impresión Preliminar\rX VALUE=Valor X\rX AND Y" +
                    " VALUES=Valores X Y\rSHININESS=Brillo\rALL SERIES VISIBLE=Todas as Series Visibles\rMARGI" +
                    "N=Marxen\rDIAGONAL=Diagonal\rLEFT TOP=Esquerda Arriba\rLEFT BOTTOM=Esquerda Abaixo\rRIGHT " +
                    "TOP=Dereita Arriba\rRIGHT BOTTOM=Dereita Abaixo\rEXACT DATE TIME=Data/Hora Exacta\rRECT. G" +
                    "RADIENT=Gradiente\rCROSS SMALL=Cruz pequena\rAVG=Media\rFUNCTION=Función\rAUTO=Auto" +
                    "\rONE MILLISECOND=Un milisegundo\rONE SECOND=Un segundo\rFIVE SECONDS=Cinco segundos" +
                    "\rTEN SECONDS=Dez segundos\rFIFTEEN SECONDS=Quince segundos\rTHIRTY SECONDS=Trinta segund" +
                    "os\rONE MINUTE=Un minuto\rFIVE MINUTES=Cinco minutos\rTEN MINUTES=Dez minutos\rFIFTEEN MI" +
                    "NUTES=Quince minutos\rTHIRTY MINUTES=Trinta minutos\rTWO HOURS=Dous horas\rSIX HOURS=Seis" +
                    " horas\rTWELVE HOURS=Doce horas\rONE DAY=Un dia\rTWO DAYS=Dous dias\rTHREE DAYS=Tres dias" +
                    "\rONE WEEK=Una semana\rHALF MONTH=Medio mes\rONE MONTH=Un mes\rTWO MONTHS=Dous meses\rTHRE" +
                    "E MONTHS=Tres meses\rFOUR MONTHS=Catro meses\rSIX MONTHS=Seis meses\rIRREGULAR=Irregular" +
                    "\rCLICKABLE=Clicable\rROUND=Redondo\rFLAT=Plano\rPIE=Pastel\rHORIZ. BAR=Barra Horiz.\rBUBB" +
                    "LE=Burbulla\rSHAPE=Forma\rPOINT=Puntos\rFAST LINE=Línea Rápida\rCANDLE=Vela\rVOLUME=Volum" +
                    "en\rHORIZ LINE=Línea Horiz.\rSURFACE=Superfície\rLEFT AXIS=Eixo Esquerdo\rRIGHT AXIS=Eix" +
                    "o Dereito\rTOP AXIS=Eixo Superior\rBOTTOM AXIS=Eixo Inferior\rCHANGE SERIES TITLE=Cambia" +
                    "r Título de Series\rDELETE %S ?=Eliminar %s ?\rDESIRED %S INCREMENT=Incremento %s deseado" +
                    "\rINCORRECT VALUE. REASON: %S=Valor incorrecto. Razón: %s\rFILLSAMPLEVALUES NUMVALUES MU" +
                    "ST BE > 0=FillSampleValues. Número de valores debe ser > 0.\rVISIT OUR WEB SITE !=Visite" +
                    " nuestra Web !\rSHOW PAGE NUMBER=Ver Número de Páxina\rPAGE NUMBER=Número de Páxina\rPAGE %" +
                    "D OF %D=Páx. %d de %d\rTEECHART LANGUAGES=Linguaxes de TeeChart\rCHOOSE A LANGUAGE=Esco" +
                    "lla un idioma\rSELECT ALL=Seleccionar Todas\rMOVE UP=Mover Arriba\rMOVE DOWN=Mover Abaixo" +
                    "\rDRAW ALL=Debuxar todo\rTEXT FILE=Archivo de Texto\rIMAG. SYMBOL=Símbolo Imax.\rDRAG REPA" +
                    "INT=Repinta todo\rNO LIMIT DRAG=Sen límites arrastre\rPERIOD=Periodo\rUP=Enriba\rDOWN=Abai" +
                    "xo\rSHADOW EDITOR=Editor de sombras\rCALLOUT=Enlace\rTEXT ALIGNMENT=Alineación do texto" +
                    "\rDISTANCE=Distancia\rARROW HEAD=Punta da flecha\rPOINTER=Punteiro\rAVAILABLE LANGUAGES=L" +
                    "enguaxes disponibles\rCALCULATE USING=Calcular usando\rEVERY NUMBER OF POINTS=Cada numero" +
                    " de pontos\rEVERY RANGE=Cada rango\rINCLUDE NULL VALUES=Incluir valores nulos\rDATE=Data" +
                    "\rENTER DATE=Introduzca data\rENTER TIME=Introduzca fecha\rBEVEL SIZE=Tamaño do bisel" +
                    "\rCYLINDER=Cilindro\rSLANT CUBE=Cubo inclinado\rTICK LINES=Lineas ticks\r% BAR DEPTH=% P" +
                    "rofundidade da barra\rDEVIATION=Desviación\rUPPER=Superior\rLOWER=Inferior\rFILL 80%=Rec" +
                    "heo 80%\rFILL 60%=Recheo 60%\rFILL 40%=Recheo 40%\rFILL 20%=Recheo 20%\rFILL 10%=Recheo 1" +
                    "0%\rZIG ZAG=Zig zag\rMETAL=Metal\rWOOD=Madeira\rSTONE=Rocha\rCLOUDS=Nubes\rGRASS=Grama\rFI" +
                    "RE=Fogo\rSNOW=Neve\rNOTHING=Ningun\rLEFT TRIANGLE=Triángulo ezquerdo\rRIGHT TRIANGLE=Trián" +
                    "gulo dereito\rHIGH-LOW=Alto-baixo\rCONSTANT=Constante\rVIEW SERIES NAMES=Nomes da serie" +
                    "\rSHOW LABELS=Mostrar etiquetas\rSHOW COLORS=Mostrar cores\rXYZ SERIES=Series XYZ\rSHOW X" +
                    " VALUES=Mostrar valores X\rEDIT COLOR=Editar cor\rDEFAULT COLOR=Cor por defecto\rMAKE NUL" +
                    "L POINT=Facer ponto nulo\rAPPEND ROW=Añadir línea\rDELETE ROW=Borrar línea\rTEXT FONT=Tip" +
                    "o do texto\rSMOOTH=Suavizar\rCHART THEME SELECTOR=Selector do tipo da gráfica\rPREVIEW=Vi" +
                    "sta previa\rTHEMES=Temas\rCOLOR PALETTE=Paleta de cor\rVIEW 3D=Vista 3D\rSCALE=Escala\rMAR" +
                    "GIN %=Marxen %\rVOLUME SERIES=Series de volumen\rACCUMULATE=Acumulado\rDRAW BEHIND AXES=D" +
                    "ibuxar tras eixos\rX GRID EVERY=Reixa X cada\rZ GRID EVERY=Reixa Z cada\rAXIS MAXIMUM=Eix" +
                    "o máximo\rAXIS CENTER=Eixo centrado\rAXIS MINIMUM=Eixo mínimo\rDAILY (NONE)=Diario (nin" +
                    "gun)\rWEEKLY=Semanal\rMONTHLY=Mensual\rBI-MONTHLY=Bimensual\rQUARTERLY=Trimestral\rYEARLY=A" +
                    "nual\rDATE PERIOD=Periodo data\rTIME PERIOD=Periodo tempo\rINTERPOLATE=Interpolar\rUSE SE" +
                    "RIES Z=Usar series Z\rSTART X=Inicio X\rSTEP=Paso\rNUM. POINTS=Num. pontos\rCOLOR EACH LI" +
                    "NE=Corar cada línea\rCASE SENSITIVE=Tipo sensitivo\rSORT BY=Ordenar por\rCALCULATION=Cálc" +
                    "ulo\rGROUP=Grupo\rDRAG STYLE=Estilo do arrastre\rWEIGHT=Peso\rEDIT LEGEND=Editar lenda\rIG" +
                    "NORE NULLS=Ignorar nulos\rNUMERIC FORMAT=Formato numérico\rDATE TIME=Data e hora\rGEOGRAP" +
                    "HIC=Xeográfico\rDECIMALS=Decimais\rFIXED=Fixo\rTHOUSANDS=Centos\rCURRENCY=Moneda" +
                    "\rVIEWS=Vistas\rOFFSET=Desplazameto\rALTERNATE=Alternar\rZOOM ON UP LEFT DRAG=Arrastra a" +
                    "rriba ezq.\rLIGHT 0=Lumbre 0\rLIGHT 1=Lumbre 1\rLIGHT 2=Lumbre 2\rFIXED POSITION=Posición" +
                    " fixa\rDRAW STYLE=Estilo de dibuxo\rPOINTS=Pontos\rNO CHECK BOXES=Caixa non\rRADIO BUTTONS" +
                    "=Botón de elección\rDEFAULT BORDER=Borde por defecto\rSQUARED=Cuadriculado\rSEPARATION=Sep" +
                    "aración\rROUND BORDER=Borde curvado\rZ DATETIME=Data/hora z\rSYMBOL=Simbolo\rNUMBER OF SA" +
                    "MPLE VALUES=Número dos valores do exemplo\rAUTO HIDE=Auto ocultar\rDIF. LIMIT=Límite dif" +
                    ".\rRESIZE PIXELS TOLERANCE=Tolerancia no cambio pixels\rFULL REPAINT=Recheo total\rEND POIN" +
                    "T=Ponto final\rSINGLE=Único\rREMOVE CUSTOM COLORS=Eliminar cores\rGALLERY=Galería\rINVERTED" +
                    " GRAY=Grís invertido\rRAINBOW=Arcodavella\rUSE PALETTE MINIMUM=Usar paleta mínima\rBAND 1=B" +
                    "anda 1\rBAND 2=Banda 2\rGRID 3D SERIES=Series de reixa 3D\rTRANSPOSE NOW=Facer transpues" +
                    "ta agora\rTEECHART LIGHTING=Iluminación TeeChart\rFACTOR=Factor\rLINEAR=Lineal\rSPOTLIGH" +
                    "T=Punto daluz\rPERIOD 1=Periodo 1\rPERIOD 2=Periodo 2\rPERIOD 3=Periodo 3\rHISTOGRAM=Histo" +
                    "grama\rEXP. LINE=Línea exp.\rMACD=MACD\rSHAPE INDEX=Indice da sombra\rCLOSED=Pechado\rWEI" +
                    "GHTED=Peso\rWEIGHTED BY INDEX=Peso por índice\rDESIGN TIME OPTIONS=Opciones en tempo de " +
                    "diseño\rLANGUAGE=Lenguaxe\rCHART GALLERY=Galería de graficas\rMODE=Modo\rCHART EDITOR=Edit" +
                    "or da grafica\rREMEMBER SIZE=Lembrar tamaño\rREMEMBER POSITION=Lembrar posición\rTREE M" +
                    "ODE=Modo árbore\rRESET=Resetear\rNEW CHART=Nova gráfica\rDEFAULT THEME=Tema por defecto" +
                    "\rTEECHART DEFAULT=TeeChart típico\rCLASSIC=Clásico\rWEB=Web\rWINDOWS XP=Windows XP\rBLUES" +
                    "=Azuis\rDARK BORDER=Borde escuro\rMULTIPLE PIES=Multiples tartas\r3D GRADIENT=Gradiente" +
                    " 3D\rDISABLE=Desactivar\rCOLOR EACH SLICE=Corear cada trozo\rPIE SERIES=Series de tartas" +
                    "\rFOCUS=Foco\rEXPLODE=Explotar\rBASE LINE=Linea base\rBOX SIZE=Tamaño da caixa\rREVERSAL A" +
                    "MOUNT=Cantidade de inversión\rPERCENTAGE=Porcentaxe\rCOMPLETE R.M.S.=R.M.S. Completo\rBUTTO" +
                    "N=Botón\rALL=Todo\rINITIAL DELAY=Pausa inicial\rTHUMB=Pulgar\rAUTO-REPEAT=Auto repetición" +
                    "\rBACK COLOR=Cor do fondo\rHANDLES=Maneixadores\rALLOW RESIZE CHART=Permitir cambiar tam" +
                    "ano\rLOOP=Bucle\rSTART AT MIN. VALUE=Empezar no valor mínimo\rEXECUTE !=Executar\rONE WAY" +
                    "=Dirección única\rSERIES 2=Series 2\rDRAW BEHIND SERIES=Dibuxar tra-las series\rWEB URL=" +
                    "Dirección Web\rSELF STACK=Apilado propio\rCELL=Celda\rROW=Fila\rCOLUMN=Columna\rSIDE LINE" +
                    "S=Lineas de límite\rFAST BRUSH=Brocha rápida\rSVG OPTIONS=Opciones SVG\rTEXT ANTI-ALIAS=S" +
                    "uavizado do texto\rCHART FROM TEMPLATE (*.TEE FILE)=Gráfica desde a plantilla (*.tee fi" +
                    "le)\rTHEME=Tema\rOPEN TEECHART TEMPLATE FILE FROM=Abrir plantilla da gráfica desde\rEXPORT" +
                    " DIALOG=Dialogo da exportación\rBINARY=Binario\rTEXT QUOTES=Comillas do texto\rPOINT COLO" +
                    "RS=Cores do ponto\rOUTLINE GRADIENT=Perfíl do gradiente\rPERIMETER=Perímetro\rBUSINESS=Co" +
                    "mercial\rCARIBE SUN=Sol caribeño\rCLEAR DAY=Dia claro\rDESERT=Deserto\rFARM=Granxa\rFUNKY=F" +
                    "unky\rGOLF=Golf\rHOT=Cálido\rNIGHT=Noite\rSEA=Mar\rSEA 2=Mar 2\rSUNSET=Posta de sol\rTROPICA" +
                    "L=Tropical\rBALANCE=Balance\rRADIAL OFFSET=Desplazamento radial\rRADIAL=Radial\rDIAGONAL U" +
                    "P=Diagonal arriba\rDIAGONAL DOWN=Diagonal abaixo\rCOVER=Cuberta\rHIDE TRIANGLES=Ocultar t" +
                    "riágulos\rARROW WIDTH=Anchura da flecha\rARROW HEIGHT=Altura da flecha\rMIRRORED=Reflexa" +
                    "do\rVALUE SOURCE=Orixen do valor\rGRID EVERY=Reixa cada\rCROSS POINTS=Pontos cruze" +
                    "\rSMOOTHING=Suavizado\rVOLUME OSCILLATOR=Oscilador volumen\r";
            }
        }

        /// <summary>
        /// Switches the library's texts to Galician in a fixed order: build the list if needed,
        /// publish it as TeeConst.TeeLanguage, overwrite the message constants, then set the two
        /// TeeConst flags. Calling it again reuses the existing list and writes the same values, so
        /// repeated calls end in the same state.
        /// </summary>
        public static void TeeSetGalician() {

            // Has to run before the next line; otherwise TeeLanguage would receive a null field on
            // the first call.
            TeeCreateGalician();

            // Stores a reference to the shared list, not a copy, so from here on
            // TeeConst.TeeLanguage and TeeGalicianLanguage name the same object.
            TeeConst.Units.TeeConst.TeeLanguage = TeeGalicianLanguage;

            // The constants are replaced after the list is published. Both steps only write state,
            // so neither reads what the other wrote.
            TeeGalicianConstants();

            // Both flags are plain TeeConst fields set to fixed values on every call. Their effect
            // depends on the code that reads them.
            TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;

            TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
        }

        /// <summary>
        /// Frees the translation list and clears TeeGalicianLanguage. It goes through a local of
        /// type object because FreeAndNil takes its argument by ref as object, and a ref argument
        /// must have exactly the parameter's type. The result is then copied back to the field.
        /// When the field is already null, the local is null too and the field stays null.
        /// </summary>
        public static void Finalization() {

            // Copies the reference into an object-typed local. The field itself cannot be passed
            // by ref as object, because its declared type is TStringList.
            object _ = TeeGalicianLanguage;

            // FreeAndNil frees the object the local refers to and sets the local to null.
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _);

            // After FreeAndNil the local is null, and null as TStringList is null, so this writes
            // null back to the field. A later TeeCreateGalician then builds a new list instead of
            // reusing the freed one.
            TeeGalicianLanguage = (_ as TStringList);
        }

        /// <summary>
        /// Empty body. The static constructor calls it once, as its last step, after the dependent
        /// units are initialized.
        /// </summary>
        public static void Initialization() {
        }
    }
}

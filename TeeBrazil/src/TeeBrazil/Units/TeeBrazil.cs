/*
 * Installs Brazilian Portuguese texts for the chart library. The static constructor first forces
 * the initializers of the dependent units to run. It then hands Finalization to a finalize handler
 * and calls Initialization, which has an empty body. TeeSetBrazil is the entry point. It calls
 * TeeCreateBrazil, which builds a TStringList of upper-case caption keys and their translations
 * only while the field is null, and points TeeConst.TeeLanguage at that same list. It then calls
 * TeeBrazilConstants to overwrite the message fields of TeeConst and TeeProCo, and sets two
 * language flags. Finalization frees the list and nulls the field, so a later TeeCreateBrazil
 * builds it again.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace TeeBrazil.Units
{
    /// <summary>
    /// Brazilian Portuguese language pack for the charting component. It holds the lookup list of
    /// translated captions, pushes the translated message texts into the shared constant units, and
    /// makes both active through TeeSetBrazil.
    /// </summary>
    public sealed class TeeBrazil
    {
        /// <summary>
        /// Owned by this class. It is null until TeeCreateBrazil first runs and null again after
        /// Finalization. TeeConst.TeeLanguage may refer to the same object once TeeSetBrazil has
        /// run.
        /// </summary>
        public static TStringList TeeBrazilLanguage;
        /// <summary>
        /// Runs once, before the first access to any static member of this class.
        /// </summary>
        static TeeBrazil()
        {
            // The static constructor of this very type is already running on this thread, so the
            // runtime treats the request as satisfied and returns without starting the constructor
            // a second time.
            RuntimeHelpers.RunClassConstructor(typeof(TeeBrazil).TypeHandle);
            // Starts out null so that TeeCreateBrazil knows the list still has to be built.
            TeeBrazilLanguage = null;
            // RunClassConstructor makes sure the type initializers of these units have run before
            // this constructor goes on. This holds no matter which member of this class is touched
            // first. TeeBrazilConstants writes fields of TeeConst and TeeProCo and reads
            // TeeConst.TeeMsg_TeeExtension, so both units are initialized before any of that
            // happens.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // In the VCL, TStringList comes from the Classes unit. Initializing Classes here means
            // it is ready before TeeCreateBrazil creates the lookup list.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // SysUtils supplies FreeAndNil, which Finalization uses to release the lookup list, so
            // that unit is initialized before Finalization is handed over below.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // TeeConst declares TeeLanguage, both language flags and most of the message fields
            // written in this class. It also declares TeeMsg_TeeExtension, which
            // TeeBrazilConstants reads rather than writes.
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            // TeeProCo holds the remaining message fields, among them most gallery, function, tool
            // and command texts assigned in TeeBrazilConstants.
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // Hands Finalization over as a _FinalizeHandler. Finalization is the routine that
            // frees TeeBrazilLanguage, the counterpart to the build in TeeCreateBrazil.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            // Called last, after the dependent units are ready and Finalization has been handed
            // over. Its body is empty, so this step leaves TeeBrazilLanguage null and writes no
            // message text. Both wait for TeeCreateBrazil or TeeSetBrazil.
            Initialization();
        }
        /// <summary>
        /// Overwrites the shared message fields of TeeConst and TeeProCo with this language's
        /// texts. %s takes a string and %d an integer, as in Delphi's Format. A translation must
        /// keep the same number, order and kind of placeholders, because Format raises an
        /// EConvertError when an argument does not match its specifier. %% stands for a single
        /// literal percent sign. The statements run top to bottom, so a field assigned twice keeps
        /// the later text.
        /// </summary>
        internal static void TeeBrazilConstants()
        {
            // Fields of TeeConst and TeeProCo are interleaved from here on, so the qualifier on
            // each line, not its position, tells which unit a field belongs to. This text has no
            // placeholder and is stored as written.
            TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 por João Exemplo";
            TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Valor da primeira legenda deve ser > 0";
            TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Largura da cor da legenda deve ser > 0%";
            TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Sem gráfico mestre para validar fonte de dados";
            // One string argument: formatted with 'Tabela1' it reads 'Sem fonte de dados válida:
            // Tabela1'.
            TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Sem fonte de dados válida: %s";
            TeeConst.Units.TeeConst.TeeMsg_FillSample = "Preencher valores de amostra devem ser > 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Eixo DataHora não pode ser Logarítmico";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Valores Máx e Mín de Eixo Logarítmico devem ser  >= 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "% separação de Labels deve ser maior que  0";
            // The wording allows 0 itself, since it says >= 0. A negative increment such as -1 is
            // the case this text describes.
            TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Incremento de eixo deve ser >= 0";
            // Pairs with the next message. A minimum of 10 against a maximum of 5 breaks the rule
            // stated in both, seen from either side, so the two wordings should keep saying the
            // same thing.
            TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Valor Mínimo do eixo deve ser <= Máximo";
            TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Valor Máximo do eixo deve ser >= Mínimo";
            // The limit 2 is written into the text and not passed as an argument. If the accepted
            // base changes, the wording has to be edited by hand to match.
            TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Base de eixo Logarítmico deve ser >= 2";
            TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "Pontos máximos por página devem ser >= 0";
            // Takes two integers in order. Formatted with 5 and 95, it reads "Percentual de efeito
            // 3D deve estar entre 5 e 95".
            TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Percentual de efeito 3D deve estar entre %d e %d";
            TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Dependências Circulares entre Séries não permitidas";
            TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16K Cores ou mais requeridas para melhor apresentação";
            // Two strings in order: formatted with '25' and '200' it reads '25 de 200'. Unlike the
            // next field, this one stays on a single line.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s de %s";
            // '\r'.ToString() puts a carriage return between the two parts, so the stored value
            // spans two lines. With "10" and "50" as arguments it formats to "10", a carriage
            // return, then "de 50". The same character is used in the captions built the same way
            // further down.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s" + '\r'.ToString() + "de %s";
            // These are numeric format patterns, not prose. '#', '0', ',' and '.' keep their
            // pattern meaning and must not be translated.
            TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
            // ',' asks for digit grouping and '.' marks the decimal point. The actual marks come
            // from the current locale settings, so 1234.5 shows as "1.234,5" where the comma is
            // the decimal mark. Up to three decimals are shown and trailing zeros are dropped, so
            // 2.50 shows as 2,5.
            TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
            // The backslashes are C# escapes only. The stored pattern holds plain double quotes,
            // and the quoted "x10" is copied into the output as literal text.
            TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
            TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Título do Eixo";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Rótulos do Eixo";
            // Both limits, 0 and 60, are fixed inside the text and nothing is substituted, so the
            // message does not follow a changed range on its own.
            TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Intervalo de atualização deve estar entre 0 e 60";
            TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Gráfico pai das séries não pode ser o mesmo!";
            // Gallery captions start here. Each is a short label without placeholders, and several
            // of the same words are set again later in other fields, each independently.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linha";
            TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Ponto";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Área";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Barra";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Barra Horiz.";
            TeeConst.Units.TeeConst.TeeMsg_Stack = "Pilha";
            // 'Pizza' is stored again in TeeMsg_ValuesPie further down, and 'Barra' likewise in
            // TeeMsg_ValuesBar. These are separate fields, so editing one leaves the other as it
            // is.
            TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Pizza";
            TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Círculo";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Linha Rápida";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Linha Horiz";
            // First of eight numbered sample labels, PieSample1 to PieSample8. Each is set on its
            // own line and none takes a placeholder.
            TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Carros";
            TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Fones";
            TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tabelas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitores";
            TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lâmpadas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Teclados";
            TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Bicicletas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Cadeiras";
            // A font family name rather than prose, so it is kept as the font's own name. The same
            // holds for the default font name set further down.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
            // One string argument: formatted with 'Series1' it reads 'Editando Series1'.
            TeeConst.Units.TeeConst.TeeMsg_Editing = "Editando %s";
            // 'Padrão' is also the text of TeeMsg_Default below. The two fields carry the same
            // word but are set separately.
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Padrão";
            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Extendido";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funções";
            // In VCL captions '&' underlines the letter after it and makes that letter the
            // accelerator key, here the "d" of "Edita". A caption should carry one '&'; "&&" would
            // show a literal ampersand instead.
            TeeConst.Units.TeeConst.TeeMsg_EditChart = "E&dita Gráfico...";
            // '&' makes V the underlined access letter here. The caption above uses d and the next
            // one uses x, so these three captions each mark a different letter.
            TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Visualiza Impressão...";
            TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&xporta Gráfico...";
            // There is no '&' here, so this caption shows no underlined letter. The '...' is part
            // of the text, as in the captions above.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Eixos Personalizados...";
            // Takes two strings. The first fills the leading %s and the second the one after the
            // colon, so swapping the arguments swaps the two positions in the message.
            TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Classe de Edição Inválida: %s";
            // Unlike the line above, this takes a single string: formatted with 'Series1' it reads
            // 'Series1: não tem Diálogo de Edição'.
            TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: não tem Diálogo de Edição";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Seta";
            // '&T' underlines T here and '&P' underlines P on the next line, so the two captions
            // get different access keys. The ' >' after 'Próximo' is part of that caption.
            TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Termina";
            TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Próximo >";
            TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
            // Ten numbered sample labels follow, GanttSample1 to GanttSample10. The tenth,
            // 'Banking', is stored in English while the others are in Portuguese.
            TeeConst.Units.TeeConst.TeeMsg_GanttSample1 = "Projeto";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample2 = "Protótipo";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample3 = "Desenvolvimento";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample4 = "Vendas";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample5 = "Marketing";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample6 = "Teste";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample7 = "Manufat.";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample8 = "Depuração";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample9 = "Nova Versão";
            TeeConst.Units.TeeConst.TeeMsg_GanttSample10 = "Banking";
            TeeConst.Units.TeeConst.TeeMsg_ChangeSeriesTitle = "Muda Título da Série";
            TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Novo Título da Série:";
            TeeConst.Units.TeeConst.TeeMsg_DateTime = "DataHora";
            // These four axis names match the LEFT AXIS, RIGHT AXIS, TOP AXIS and BOTTOM AXIS
            // entries in TeeCreateBrazil's list word for word, but the two are stored apart.
            TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Eixo Superior";
            TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Eixo Inferior";
            TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Eixo Esquerdo";
            TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Eixo Direito";
            // One string argument: formatted with 'Series1' it reads 'Exclui Series1 ?'. The space
            // before the question mark comes from the text itself.
            TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Exclui %s ?";
            // '&m' underlines the m of 'Formato'. The values-format caption a few lines below
            // marks the same letter.
            TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "For&mato DataHora:";
            TeeConst.Units.TeeConst.TeeMsg_Default = "Padrão";
            TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "For&mato Valores:";
            // The MAXIMUM and MINIMUM entries in the caption list hold the same texts, 'Máximo'
            // and 'Mínimo', as separate values.
            TeeConst.Units.TeeConst.TeeMsg_Maximum = "Máximo";
            TeeConst.Units.TeeConst.TeeMsg_Minimum = "Mínimo";
            TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "% Incremento Desejado";
            // One string carrying the reason: formatted with 'Valor Mínimo do eixo deve ser <=
            // Máximo' it reads 'Valor Incorreto. Razão: ' followed by that text.
            TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Valor Incorreto. Razão: %s";
            // 'nn' is the minutes code in Delphi date-time formats, where 'mm' stands for the
            // month, so changing it to 'mm' would describe a different field.
            TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Entre [Número de Dias] [hh:nn:ss]";
            TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Aplicar Mudanças ?";
            TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Série Selecionada)";
            // '&R' makes R the underlined access letter of this caption.
            TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Refresca Dados";
            // The size is kept as the string "8" like every other entry in this block.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
            // Another number held as digits in a string, next to the font size above. It is not
            // translated text.
            TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "443";
            // Function names follow as plain labels with no placeholders. 'Média', 'Maior' and
            // 'Menor' also appear as the AVERAGE, HIGH and LOW entries in the caption list, stored
            // separately.
            TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Adiciona";
            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Subtrai";
            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Multiplica";
            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Divide";
            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Maior";
            TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Menor";
            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Média";
            TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Forma";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Bolha";
            TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Copia";
            TeeConst.Units.TeeConst.TeeMsg_None = "(nenhum)";
            // The braces are Pascal comment delimiters and are part of the stored text. Removing
            // them would leave bare words instead of a Pascal comment; the next line has the same
            // form.
            TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Declarações privadas }";
            TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Declarações públicas }";
            // A font family name, not prose. It is kept as the font's own name, like Courier New
            // above.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
            TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Tamanho do ponteiro deve ser maior que zero";
            // '&b' underlines the b in 'Sobre'. The library name after it stays untranslated.
            TeeConst.Units.TeeConst.TeeMsg_About = "So&bre TeeChart...";
            TeeConst.Units.TeeConst.tcAdditional = "Adicionais";
            TeeConst.Units.TeeConst.tcDControls = "Controle de Dados";
            TeeConst.Units.TeeConst.tcQReport = "QReport";
            TeeConst.Units.TeeConst.TeeMsg_DataSet = "Conjunto de Dados";
            // '&D' underlines D, and the trailing colon belongs to the caption and is shown with
            // it.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Dataset:";
            TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Registro único";
            // '&D' falls on 'Dados', the same letter the dataset caption above uses.
            TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "Fonte de &Dados:";
            TeeConst.Units.TeeConst.TeeMsg_Summary = "Sumário";
            // A period of 0 satisfies the stated rule. Only negative values, such as -3, fall
            // outside it.
            TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Período da Função deve ser >= 0";
            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "Auxiliar TeeChart";
            TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Business";
            // '&p' underlines the p in 'Limpa'. The next caption marks the i in 'Visualiza', so
            // the two differ.
            TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Lim&pa";
            TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "V&isualiza...";
            TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Tem certeza que deseja fechar o TeeChart Wizard ?";
            // One string, the field name: formatted with 'Valor' it reads 'Campo Valor não
            // existe'.
            TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Campo %s não existe";
            TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Prof.Eixo";
            TeeConst.Units.TeeConst.TeeMsg_PieOther = "Outro";
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
            // Single letters that are the same in Portuguese. TeeCreateBrazil's list also holds
            // X=X and Y=Y entries, separate from these fields.
            TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
            TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
            TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pizza";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Barra";
            TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Ângulo";
            // The START and END entries in the caption list hold the same two words, 'Início' and
            // 'Final'.
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Início";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Final";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "PróxTarefa";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Raio";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "FimX";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "FimY";
            TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
            TeeConst.Units.TeeConst.TeeMsg_Title = "Título";
            TeeConst.Units.TeeConst.TeeMsg_Foot = "Rodapé";
            TeeConst.Units.TeeConst.TeeMsg_Period = "Período";
            // TeeProCo.TeeMsg_PeriodRange is assigned again further down with a different text.
            // The later assignment runs last, so its text is the one that stays after this method
            // returns.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Faixa Período";
            // One string, placed before ' cada:': formatted with 'Média' it reads 'Calcula Média
            // cada:'.
            TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Calcula %s cada:";
            TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Pontos Pequenos";
            // The extension is read and joined in at the moment this line runs, so the message
            // keeps whatever TeeMsg_TeeExtension held then. With an extension of "abc" the text
            // becomes "Gráfico Inválido em arquivo *.abc". A later change to the extension is not
            // reflected until TeeBrazilConstants runs again. The same holds for the next two
            // lines.
            TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = "Gráfico Inválido em arquivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension;
            // With an extension of 'abc' this reads 'Formato de arquivo *.abc incorreto'. The
            // space before 'incorreto' comes from the literal that follows the extension.
            TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = "Formato de arquivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " incorreto";
            // With an extension of 'abc' this reads 'Arquivo *.abc vazio'.
            TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = "Arquivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " vazio";
            // Name and description fields come in pairs, one pair each for axes, walls, titles and
            // 3D. Each description repeats its category name inside a sentence.
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Eixos Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Propriedades e eventos dos Eixos do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Paredes Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Propriedades e eventos das Paredes do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Títulos Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Propriedades e eventos dos Títulos do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Gráfico 3D";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Propriedades e eventos do Gráfico 3D";
            TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Personalizado";
            TeeConst.Units.TeeConst.TeeMsg_Series = "Séries";
            TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Lista de Séries";
            // Two integers: current page, then page count. Formatted with 3 and 10, it reads "Pág.
            // 3 de 10".
            TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Pág. %d de %d";
            // One integer: formatted with 2048 it reads '2048 bytes'. %d writes the number without
            // digit grouping, unlike the value pattern above.
            TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes";
            // Four navigation words in order: first, prior, next, last. 'Próximo' also heads the
            // '&Próximo >' caption above, which is a separate field.
            TeeConst.Units.TeeConst.TeeMsg_First = "Primeiro";
            TeeConst.Units.TeeConst.TeeMsg_Prior = "Anterior";
            TeeConst.Units.TeeConst.TeeMsg_Next = "Próximo";
            TeeConst.Units.TeeConst.TeeMsg_Last = "Último";
            TeeConst.Units.TeeConst.TeeMsg_Insert = "Insere";
            TeeConst.Units.TeeConst.TeeMsg_Delete = "Exclui";
            // The same field is set again further down to the same text, so the later line changes
            // nothing. TeeMsg_NoLines is likewise assigned twice with one text.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edita";
            TeeConst.Units.TeeConst.TeeMsg_Post = "Grava";
            TeeConst.Units.TeeConst.TeeMsg_Cancel = "Cancela";
            TeeConst.Units.TeeConst.TeeMsg_All = "(todos)";
            TeeConst.Units.TeeConst.TeeMsg_Index = "Índice";
            TeeConst.Units.TeeConst.TeeMsg_Text = "Texto";
            // '&B' underlines the B in 'Bitmap'. The filter on the next line lists the matching
            // files.
            TeeConst.Units.TeeConst.TeeMsg_AsBMP = "como &Bitmap";
            // In a file dialog filter '|' separates the shown description from its wildcard
            // pattern, and the two alternate in pairs. One pair uses one bar; the next line holds
            // two pairs and so three bars. For n pairs there must be 2n-1 bars, or descriptions
            // and patterns shift.
            TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
            // '&M' underlines the M in 'Metafile'. Its filter below offers two pairs, the enhanced
            // format first and then the older one.
            TeeConst.Units.TeeConst.TeeMsg_AsEMF = "como &Metafile";
            // A dialog using this lists 'Metafiles Avançadas (*.emf)' as the first choice and
            // 'Metafiles (*.wmf)' as the second. Each choice shows only files matching its own
            // pattern.
            TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Metafiles Avançadas (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
            TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Propriedade de painel não configurada no formato de Exportação";
            TeeConst.Units.TeeConst.TeeMsg_Normal = "Normal";
            TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Sem Borda";
            TeeConst.Units.TeeConst.TeeMsg_Dotted = "Pontilhado";
            TeeConst.Units.TeeConst.TeeMsg_Colors = "Cores";
            TeeConst.Units.TeeConst.TeeMsg_Filled = "Preenchido";
            TeeConst.Units.TeeConst.TeeMsg_Marks = "Marcas";
            TeeConst.Units.TeeConst.TeeMsg_Stairs = "Degraus";
            TeeConst.Units.TeeConst.TeeMsg_Points = "Pontos";
            TeeConst.Units.TeeConst.TeeMsg_Height = "Altura";
            TeeConst.Units.TeeConst.TeeMsg_Hollow = "Vazado";
            TeeConst.Units.TeeConst.TeeMsg_Point2D = "Ponto 2D";
            TeeConst.Units.TeeConst.TeeMsg_Triangle = "Triângulo";
            TeeConst.Units.TeeConst.TeeMsg_Star = "Estrela";
            TeeConst.Units.TeeConst.TeeMsg_Circle = "Círculo";
            TeeConst.Units.TeeConst.TeeMsg_DownTri = "Tri.Baixo";
            TeeConst.Units.TeeConst.TeeMsg_Cross = "Cruz";
            TeeConst.Units.TeeConst.TeeMsg_Diamond = "Diamante";
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Sem Linhas";
            TeeConst.Units.TeeConst.TeeMsg_Stack100 = "Pilha 100%";
            TeeConst.Units.TeeConst.TeeMsg_Pyramid = "Pirâmide";
            TeeConst.Units.TeeConst.TeeMsg_Ellipse = "Elipse";
            TeeConst.Units.TeeConst.TeeMsg_InvPyramid = "Pirâmide Inv.";
            TeeConst.Units.TeeConst.TeeMsg_Sides = "Lados";
            TeeConst.Units.TeeConst.TeeMsg_SideAll = "Todos Lados";
            TeeConst.Units.TeeConst.TeeMsg_Patterns = "Padrões";
            TeeConst.Units.TeeConst.TeeMsg_Exploded = "Explodido";
            TeeConst.Units.TeeConst.TeeMsg_Shadow = "Sombra";
            TeeConst.Units.TeeConst.TeeMsg_SemiPie = "Semi Pizza";
            TeeConst.Units.TeeConst.TeeMsg_Rectangle = "Retângulo";
            TeeConst.Units.TeeConst.TeeMsg_VertLine = "Linha Vert.";
            TeeConst.Units.TeeConst.TeeMsg_HorizLine = "Linha Horiz.";
            TeeConst.Units.TeeConst.TeeMsg_Line = "Linha";
            TeeConst.Units.TeeConst.TeeMsg_Cube = "Cubo";
            TeeConst.Units.TeeConst.TeeMsg_DiagCross = "Cruz Diag.";
            TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Impossível encontrar pasta Temporária";
            TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Impossível criar gráfico Temporário";
            // One integer: formatted with 5 it reads 'Impossível enviar e-mail para TeeChart: 5'.
            TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Impossível enviar e-mail para TeeChart: %d";
            // Two integers: the rejected index, then the highest allowed one. Formatted with 12
            // and 9, it reads "... ValueIndex 12 fora de limites (0 a 9).".
            TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Exclui Série: ValueIndex %d fora de limites (0 a %d).";
            // TeeProCo gallery names run as a block from here. Each is a label without
            // placeholders.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolar = "Polar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCandle = "Vela";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVolume = "Volume";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySurface = "Superfície";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryContour = "Contorno";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBezier = "Bezier";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPoint3D = "Ponto 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryRadar = "Radar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryDonut = "Rosca";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryCursor = "Cursor";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBar3D = "Barra 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBigCandle = "Vela Grande";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryLinePoint = "Linha Pontos";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHistogram = "Histograma";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWaterFall = "Cascata";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryWindRose = "Rosa dos Ventos";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryClock = "Relógio";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryColorGrid = "GradeCores";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBoxPlot = "CaixaPlot";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizBoxPlot = "CaixaPlot Horiz.";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBarJoin = "Junção Barras";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySmith = "Smith";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPyramid = "Pirâmide";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryMap = "Mapa";
            // The bounds 1 and 20 are literal text. A change to the accepted degree range is not
            // reflected here unless this text is edited as well.
            TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Grau de polinômio deve estar entre 1 e 20";
            // Only the upper bound is a placeholder; the lower bound 1 is literal. Formatted with
            // 5 it reads 'Vetor resposta deve estar entre 1 e 5'.
            TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Vetor resposta deve estar entre 1 e %d";
            TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Impossível processar ajuste";
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Período deve ser >= 0";
            // 0 and 1 are written into the text, so a weight such as 1.5 lies outside the range
            // the message states.
            TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Peso MédiaExp deve estar entre 0 e 1";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Barra Erro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Erro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Cima-Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momento";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Div.Momento";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Média Exp.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Média Móvel";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Média Móvel Exp.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCurveFitting = "Ajuste Curvas";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionTrend = "Tendência";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpTrend = "Tendência Exp.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionLogTrend = "Tend.Log.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCumulative = "Cumulativo";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStdDeviation = "Desvio Pad.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionRMS = "Raiz Quad.Média";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMACD = "MACD";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionStochastic = "Estocástico";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionADX = "ADX";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCount = "Cont.";
            // The '...' on this caption and the next follows the pattern of the editing and export
            // captions above, but neither carries an '&' access letter.
            TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Abrir TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Salvar TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "Arquivos TeeChart Pro";
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Outro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Estatísticas.";
            // One string: formatted with 'Series1' it reads 'Impossível achar formulário de edição
            // de Séries: Series1'.
            TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Impossível achar formulário de edição de Séries: %s";
            // The integer code comes before the string URL. Passing them in the other order makes
            // Format raise instead of producing text.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Cód.Erro: %d baixando Gráfico da URL: %s";
            // Same argument order as the line above, integer code first and string address second.
            // Formatted with 404 and an address, it reads 'Cód.Erro: 404 baixando dados da Série
            // da URL: ' followed by that address.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Cód.Erro: %d baixando dados da Série da URL: %s";
            TeeConst.Units.TeeConst.TeeMsg_Test = "Teste...";
            // Date and price labels follow. 'Cima' and 'Baixo' here are separate from the up and
            // down fields set later, even though the words match.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Data";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Abre";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Cima";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Fecha";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Desloc.";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "Erro Pad.";
            TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Grade 3D";
            // '> 1' is literal text, so two points is the smallest count the message describes as
            // valid.
            TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Número de pontos Bezier deve ser > 1";
            // 'Normal' and 'Edita' repeat texts set earlier in other fields. Each field is
            // assigned independently.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normal";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Edita";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Imprime";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Copia";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Salva";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
            // Two integers, each followed by a degree sign. Formatted with 45 and 30, it reads
            // "Rotação: 45° Elevação: 30°".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotação: %d° Elevação: %d°";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Gira";
            // Two integers, horizontal then vertical: formatted with 10 and -5 it reads
            // 'Desloc.Horiz.: 10 Desloc.Vert.: -5'.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Desloc.Horiz.: %d Desloc.Vert.: %d";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Move";
            // "%%" becomes one percent sign, so formatting with 150 reads "Zoom: 150 %". A single
            // '%' here would be taken as the start of a specifier.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Zoom: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Zoom";
            // As in the zoom text, "%%" yields one percent sign, so formatting with 40 reads "3D:
            // 40 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Prof.";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Gráfico";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Painel";
            // One string: formatted with 'botão direito' it reads 'Arraste botão direito para
            // Girar'. The next three texts have the same shape with a different verb.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Arraste %s para Girar";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Arraste %s para Mover";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Arraste %s para Zoom";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Arraste %s para dimensionar 3D";
            // There is no placeholder here, so both mouse buttons are named in the text itself.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Arraste botão esquerdo para Zoom, botão direito para Scroll";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Arraste fatia da Pizza para Explodi-la";
            // Two integers and then a literal percent sign. Formatted with 2 and 30, it reads
            // "Fatia: 2 Explodida: 30 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Fatia: %d Explodida: %d %%";
            // 4 is literal, so a surface of 3 points is below the count the message states.
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Número de pontos deve ser >= 4";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Todos pontos colineares";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Pontos semelhantes - impossível executar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Sup.Triangular";
            TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Todas Séries";
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edita";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Financeiro";
            // 'Cursor' is also the gallery name set above. The two fields are assigned
            // independently.
            TeeProCo.Units.TeeProCo.TeeMsg_CursorTool = "Cursor";
            TeeProCo.Units.TeeProCo.TeeMsg_DragMarksTool = "Marcas Arraste";
            TeeProCo.Units.TeeProCo.TeeMsg_AxisArrowTool = "Setas Eixo";
            TeeProCo.Units.TeeProCo.TeeMsg_DrawLineTool = "Desenha Linha";
            TeeProCo.Units.TeeProCo.TeeMsg_NearestTool = "Ponto Próximo";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorBandTool = "Faixa Cores";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorLineTool = "Linha Colorida";
            TeeProCo.Units.TeeProCo.TeeMsg_RotateTool = "Gira";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageTool = "Imagem";
            TeeProCo.Units.TeeProCo.TeeMsg_MarksTipTool = "Marcas Dicas";
            TeeProCo.Units.TeeProCo.TeeMsg_CantDeleteAncestor = "Impossível apagar ancestral";
            TeeProCo.Units.TeeProCo.TeeMsg_Load = "Carrega...";
            TeeConst.Units.TeeConst.TeeMsg_NoSeriesSelected = "Não há Série selecionada";
            TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Série Gráfico";
            // '&3' makes the digit 3 the access key, since the caption starts with it. The hint
            // text follows on the next line.
            TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
            TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Muda 2D / 3D";
            // '&A' underlines the A in 'Ativo'. Each action caption below comes with a hint, and
            // only the caption carries '&'.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Ativo";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Mostra / Esconde Série";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Edita Gráfico";
            // '&E' underlines E, and the '...' ends the caption as on the print and save actions
            // further down. The hint above it has no '&'.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Edita...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Copia para Área de Transferência";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Copia";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Visualiza impressão do Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Imprime...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Mostra / Esconde Eixos";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Eixos";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Mostra / Esconde Grades";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Grades";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Mostra / Esconde Legenda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legenda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Edita Séries";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Mostra / Esconde Marcas Séries";
            // '&M' underlines the M in 'Marcas'.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Marcas";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Salva Gráfico";
            // '&S' underlines S, and the caption ends in '...', like the edit and print actions
            // above.
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Salva...";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Barra";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Sem Abertura";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Sem Fechamento";
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Sem Linhas";
            TeeProCo.Units.TeeProCo.TeeMsg_NoHigh = "Sem Cima";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLow = "Sem Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_ColorRange = "Faixa de Cores";
            TeeProCo.Units.TeeProCo.TeeMsg_WireFrame = "Wireframe";
            TeeProCo.Units.TeeProCo.TeeMsg_DotFrame = "Moldura Pontos";
            TeeProCo.Units.TeeProCo.TeeMsg_Positions = "Posições";
            TeeProCo.Units.TeeProCo.TeeMsg_NoGrid = "Sem Grade";
            TeeProCo.Units.TeeProCo.TeeMsg_NoPoint = "Sem Pontos";
            TeeProCo.Units.TeeProCo.TeeMsg_NoLine = "Sem Linha";
            TeeProCo.Units.TeeProCo.TeeMsg_Labels = "Rótulos";
            TeeProCo.Units.TeeProCo.TeeMsg_NoCircle = "Sem Círculo";
            TeeProCo.Units.TeeProCo.TeeMsg_Lines = "Linhas";
            TeeProCo.Units.TeeProCo.TeeMsg_Border = "Borda";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Resistência";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reatância";
            TeeProCo.Units.TeeProCo.TeeMsg_Column = "Coluna";
            TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separador";
            // The trailing space is part of the value. Trimming it would change any text built by
            // appending something after this one.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segmento ";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Funil";
            // Read like the default percent pattern above: each '0' forces a digit, so 7.5 shows
            // as 7.50 with the locale's decimal mark.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Excede cota";
            // The leading space is part of the value, as on the next line. Removing it would join
            // the text directly onto whatever precedes it.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " dentro da cota";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " ou mais abaixo da cota";
            TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Calendário";
            TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaPonto";
            TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "ImagemPonto";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "ImagemBarra";
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "TextoSérie: Índice de campo deve ser maior que zero.";
            TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Origem";
            TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Transparência";
            TeeProCo.Units.TeeProCo.TeeMsg_Box = "Caixa";
            TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
            TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
            TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Número Página";
            TeeConst.Units.TeeConst.TeeMsg_Gradient = "Gradiente";
            TeeConst.Units.TeeConst.TeeMsg_WantToSave = "Salva %s?";
            TeeConst.Units.TeeConst.TeeMsg_Property = "Propriedade";
            TeeConst.Units.TeeConst.TeeMsg_Value = "Valor";
            TeeConst.Units.TeeConst.TeeMsg_Yes = "Sim";
            TeeConst.Units.TeeConst.TeeMsg_No = "Não";
            TeeConst.Units.TeeConst.TeeMsg_Image = "(imagem)";
            TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Ponto Arraste";
            TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "Valores Oportunidade";
            TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "Valores Cota";
            // This contains '=' but is a plain field value, not a NAME=value list entry, so
            // nothing splits it at that sign.
            TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)";
            TeeConst.Units.TeeConst.TeeMsg_AsPDF = "como &PDF";
            // One pair: the dialog shows 'arquivos PDF (*.pdf)' and lists only files ending in
            // .pdf.
            TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "arquivos PDF (*.pdf)|*.pdf";
            // There is no '&' here, unlike the PDF caption above, so this caption has no
            // underlined access letter.
            TeeConst.Units.TeeConst.TeeMsg_AsPS = "como PostScript";
            TeeConst.Units.TeeConst.TeeMsg_PSFilter = "arquivos PostScript (*.eps)|*.eps";
            // Stored on two lines, 'Área' then 'Horizontal', split at the carriage return.
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Área" + '\r'.ToString() + "Horizontal";
            TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Empilhada";
            TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Borda Escura";
            TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Selecione pasta de banco de dados";
            TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Alias:";
            TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Conexão:";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionSmooth = "Suavização";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCross = "Pontos Cruzados";
            TeeProCo.Units.TeeProCo.TeeMsg_GridTranspose = "Transpõe Grade 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCompress = "Compressão";
            TeeProCo.Units.TeeProCo.TeeMsg_ExtraLegendTool = "Legenda Extra";
            // Two lines, 'Valor' then 'Local Próximo'. The space inside the second part is not a
            // line break.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCLV = "Valor" + '\r'.ToString() + "Local Próximo";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionOBV = "Volume" + '\r'.ToString() + "Balanceado";
            // Two lines, 'Índice de Canal' then 'Commodity'.
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCCI = "Índice de Canal" + '\r'.ToString() + "Commodity";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPVO = "Oscilador" + '\r'.ToString() + "Volume";
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesAnimTool = "Animação de Séries";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPointFigure = "Ponto & Figura";
            TeeProCo.Units.TeeProCo.TeeMsg_Up = "Cima";
            TeeProCo.Units.TeeProCo.TeeMsg_Down = "Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_GanttTool = "Arrasta Gantt";
            TeeProCo.Units.TeeProCo.TeeMsg_XMLFile = "Arquivo XML";
            TeeProCo.Units.TeeProCo.TeeMsg_GridBandTool = "Ferramenta de faixa de Grade";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerf = "Performance";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauge = "Medidor";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryGauges = "Medidores";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesVectorEndZ = "Fim do VetorZ";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryVector3D = "Vetor 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_Gallery3D = "3D";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTower = "Torre";
            TeeProCo.Units.TeeProCo.TeeMsg_SingleColor = "Cor Simples";
            TeeProCo.Units.TeeProCo.TeeMsg_Cover = "Capa";
            TeeProCo.Units.TeeProCo.TeeMsg_Cone = "Cone";
            TeeProCo.Units.TeeProCo.TeeMsg_PieTool = "Fatias Pizza";
            TeeConst.Units.TeeConst.TeeMsg_View2D = "2D";
            TeeConst.Units.TeeConst.TeeMsg_Outline = "Linha Externa";
            TeeProCo.Units.TeeProCo.TeeMsg_Stop = "Parar";
            // Same text as the 'EXECUTE !' entry in TeeCreateBrazil's list, with the space before
            // '!' kept in both.
            TeeProCo.Units.TeeProCo.TeeMsg_Execute = "Executa !";
            TeeProCo.Units.TeeProCo.TeeMsg_Themes = "Temas";
            TeeProCo.Units.TeeProCo.TeeMsg_LightTool = "Iluminação 2D";
            TeeProCo.Units.TeeProCo.TeeMsg_Current = "Atual";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionCorrelation = "Correlação";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionVariance = "Variância";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryBubble3D = "Bolha 3D";
            // Two lines, 'Histograma' then 'Horizontal', split the same way as the horizontal area
            // caption above.
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHorizHistogram = "Histograma" + '\r'.ToString() + "Horizontal";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionPerimeter = "Perímetro";
            TeeProCo.Units.TeeProCo.TeeMsg_SurfaceNearestTool = "Superfície Próxima";
            TeeProCo.Units.TeeProCo.TeeMsg_AxisScrollTool = "Rolagem do Eixo";
            TeeProCo.Units.TeeProCo.TeeMsg_RectangleTool = "Retângulo";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryPolarBar = "Barra Polar";
            TeeProCo.Units.TeeProCo.TeeMsg_AsWapBitmap = "Bitmap WAP";
            // One pair: the dialog shows 'Bitmaps WAP (*.wbmp)' and lists only files ending in
            // .wbmp.
            TeeProCo.Units.TeeProCo.TeeMsg_WapBMPFilter = "Bitmaps WAP (*.wbmp)|*.wbmp";
            TeeProCo.Units.TeeProCo.TeeMsg_ClipSeries = "Trunca Série";
            // The last assignment. After it, every field named in this method holds its Portuguese
            // text, and TeeSetBrazil goes on to set the two flags.
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesBandTool = "Faixa de Séries";
        }
        /// <summary>
        /// Builds the caption lookup list that TeeSetBrazil hands over. Each entry pairs an
        /// upper-case English caption with its Portuguese text. Being public, it can build the list
        /// without touching TeeConst.TeeLanguage or any message field; only TeeSetBrazil does that.
        /// </summary>
        public static void TeeCreateBrazil()
        {
            // The list is built only while the field is null. A second call keeps the existing
            // list and adds no entries again, so repeated TeeSetBrazil calls never duplicate
            // lines. After Finalization has reset the field to null, the next call builds it anew.
            if (TeeBrazilLanguage == null)
            {
                // A new TStringList starts empty and unsorted, so the entries keep the order of
                // the literal below. Its Duplicates setting has no effect while the list stays
                // unsorted.
                TeeBrazilLanguage = new TStringList();
                // TStringList.Text splits this literal at each line break, one entry per line.
                // Each entry is read as NAME=value, and only the first '=' separates the two, so
                // any later '=' stays in the value: "VIEWS=Vista=" gives the name VIEWS and the
                // value "Vista=". The lines are not indented because leading spaces would become
                // part of the name. Lookups through Values or IndexOfName ignore case by default
                // and return the first match, so if a name appears twice, the later line can never
                // be reached by name.
                TeeBrazilLanguage.Text = @"GRADIENT EDITOR=Editor Gradiente
GRADIENT=Gradiente
DIRECTION=Direção
VISIBLE=Visível
TOP BOTTOM=Cima Baixo
BOTTOM TOP=Baixo Cima
LEFT RIGHT=Esquerda Direita
RIGHT LEFT=Direita Esquerda
FROM CENTER=Do Centro
FROM TOP LEFT=De Cima Esquerda
FROM BOTTOM LEFT=De Baixo Esquerda
OK=Ok
CANCEL=Cancela
COLORS=Cores
START=Início
MIDDLE=Meio
END=Final
SWAP=Troca
NO MIDDLE=Sem Meio
TEEFONT EDITOR=Editor TeeFont
INTER-CHAR SPACING=Espaço Inter-caracter
FONT=Fonte
SHADOW=Sombra
COLOR=Cor
OUTLINE=Contorno
OPTIONS=Opções
FORMAT=Formato
TEXT=Texto
POSITION=Posição
LEFT=Esquerda
TOP=Cima
AUTO=Auto
CUSTOM=Person.
LEFT TOP=Sup.Esq.
LEFT BOTTOM=Inf.Esq.
RIGHT TOP=Dup.Dir.
RIGHT BOTTOM=Inf.Dir.
MULTIPLE AREAS=Múltiplas Áreas
NONE=Nenhum
STACKED=Empilhado
STACKED 100%=Empilhado 100%
AREA=Área
PATTERN=Padrão
STAIRS=Degraus
SOLID=Sólido
CLEAR=Vazio
HORIZONTAL=Horizontal
VERTICAL=Vertical
DIAGONAL=Diagonal
B.DIAGONAL=B.Diagonal
CROSS=Cruz
DIAG.CROSS=Cruz Diag.
AREA LINES=Linhas de Área
BORDER=Borda
INVERTED=Invertido
COLOR EACH=Colore cada
ORIGIN=Origem
USE ORIGIN=Usa Origem
WIDTH=Largura
HEIGHT=Altura
AXIS=Eixo
SCROLL=Rolar
BOTH=Ambos
AXIS INCREMENT=Incremento do Eixo
INCREMENT=Incremento
STANDARD=Padrão
ONE MILLISECOND=Um Milisegundo
ONE SECOND=Um Segundo
FIVE SECONDS=Cinco Segundos
TEN SECONDS=Dez Segundos
FIFTEEN SECONDS=Quinze Segundos
THIRTY SECONDS=Trinta Segundos
ONE MINUTE=Um Minuto
FIVE MINUTES=Cinco Minutos
TEN MINUTES=Dez Minutos
FIFTEEN MINUTES=Quinze Minutos
THIRTY MINUTES=Trinta Minutos
ONE HOUR=Uma Hora
TWO HOURS=Duas Horas
SIX HOURS=Seis Horas
TWELVE HOURS=Doze Horas
ONE DAY=Um Dia
TWO DAYS=Dois Dias
THREE DAYS=Três Dias
ONE WEEK=Uma Semana
HALF MONTH=Meio Mês
ONE MONTH=Um Mês
TWO MONTHS=Dois Meses
THREE MONTHS=Tres Meses
FOUR MONTHS=Quatro Meses
SIX MONTHS=Seis Meses
ONE YEAR=Um Ano
EXACT DATE TIME=Data Hora Exata
AXIS MAXIMUM AND MINIMUM=Máximo e Mínimo do Eixo
VALUE=Valor
TIME=Hora
LEFT AXIS=Eixo Esquerdo
RIGHT AXIS=Eixo Direito
TOP AXIS=Eixo Superior
BOTTOM AXIS=Eixo Inferior
% BAR WIDTH=% Larg.Barra
STYLE=Estilo
% BAR OFFSET=% Desl.Barra
RECTANGLE=Retângulo
PYRAMID=Pirâmide
INVERT. PYRAMID=Pirâmide Invert.
CYLINDER=Cilindro
ELLIPSE=Elipse
ARROW=Seta
RECT. GRADIENT=Gradiente Ret.
CONE=Cone
DARK BAR 3D SIDES=Lados 3D Barra Escuros
BAR SIDE MARGINS=Margens Laterais Barra
AUTO MARK POSITION=Marca Posição Auto
JOIN=Junção
DATASET=Dataset
APPLY=Aplica
SOURCE=Fonte
MONOCHROME=Monocromático
DEFAULT=Padrão
2 (1 BIT)=2 (1 bit)
16 (4 BIT)=16 (4 bit)
256 (8 BIT)=256 (8 bit)
32768 (15 BIT)=32768 (15 bit)
65536 (16 BIT)=65536 (16 bit)
16M (24 BIT)=16M (24 bit)
16M (32 BIT)=16M (32 bit)
MEDIAN=Mediana
WHISKER=Fio
PATTERN COLOR EDITOR=Editor de Padrão de Cores
IMAGE=Imagem
BACK DIAGONAL=Diagonal Inv.
DIAGONAL CROSS=Cruz Diagonal
FILL 80%=Preenche 80%
FILL 60%=Preenche 60%
FILL 40%=Preenche 40%
FILL 20%=Preenche 20%
FILL 10%=Preenche 10%
ZIG ZAG=Zig zag
VERTICAL SMALL=Vertical pequeno
HORIZ. SMALL=Horiz. pequeno
DIAG. SMALL=Diag. pequeno
BACK DIAG. SMALL=Diag. Inv. pequeno
CROSS SMALL=Cruz pequena
DIAG. CROSS SMALL=Cruz Diag. pequena
DAYS=Dias
WEEKDAYS=Dias da Semana
TODAY=Hoje
SUNDAY=Domingo
TRAILING=Faltando
MONTHS=Meses
LINES=Linhas
SHOW WEEKDAYS=Mostra Dias Semana
UPPERCASE=Caixa Alta
TRAILING DAYS=Dias Faltando
SHOW TODAY=Mostra Hoje
SHOW MONTHS=Mostra Meses
SHOW PREVIOUS BUTTON=Mostra Botão Anterior
SHOW NEXT BUTTON=Mostra Botão Próximo
CANDLE WIDTH=Largura Vela
STICK=Bastão
BAR=Barra
OPEN CLOSE=Abre Fecha
UP CLOSE=Fecha Cima
DOWN CLOSE=Fecha Baixo
SHOW OPEN=Mostra Aberto
SHOW CLOSE=Mostra Fech.
DRAW 3D=Des. 3D
DARK 3D=3D Escuro
EDITING=Editando
CHART=Gráfico
SERIES=Séries
DATA=Dados
TOOLS=Ferramentas
EXPORT=Exporta
PRINT=Imprime
GENERAL=Geral
TITLES=Títulos
LEGEND=Legenda
PANEL=Painel
PAGING=Paginação
WALLS=Paredes
3D=3D
ADD=Adiciona
DELETE=Apaga
TITLE=Título
CLONE=Clone
CHANGE=Altera
HELP=Ajuda
CLOSE=Fecha
TEECHART PRINT PREVIEW=Visualização de Impressão do TeeChart
PRINTER=Impressora
SETUP=Config
ORIENTATION=Orientação
PORTRAIT=Retrato
LANDSCAPE=Paisagem
MARGINS (%)=Margens (%)
DETAIL=Detalhe
MORE=Mais
NORMAL=Normal
RESET MARGINS=Reinic.Margens
VIEW MARGINS=Vis.Margins
PROPORTIONAL=Proporcional
CIRCLE=Círculo
VERTICAL LINE=Linha Vertical
HORIZ. LINE=Linha Horiz.
TRIANGLE=Triângulo
INVERT. TRIANGLE=Triângulo Invert.
LINE=Linha
DIAMOND=Diamante
CUBE=Cubo
STAR=Estrela
TRANSPARENT=Transparente
HORIZ. ALIGNMENT=Alinhamento Horiz.
RIGHT=Direita
ROUND RECTANGLE=Retângulo Arredondado
ALIGNMENT=Alinhamento
BOTTOM=Baixo
UNITS=Unidades
PIXELS=Pixels
AXIS ORIGIN=Origem Eixo
ROTATION=Rotação
CIRCLED=Circular
3 DIMENSIONS=3 Dimensões
RADIUS=Raio
ANGLE INCREMENT=Incremento Ângulo
RADIUS INCREMENT=Incremento Raio
CLOSE CIRCLE=Fecha Círculo
PEN=Caneta
LABELS=Rótulos
ROTATED=Girado
CLOCKWISE=Horário
INSIDE=Dentro
ROMAN=Romanos
HOURS=Horas
MINUTES=Minutos
SECONDS=Segundos
START VALUE=Valor Inicial
END VALUE=Valor Final
TRANSPARENCY=Transparência
DRAW BEHIND=Desenha Atrás
COLOR MODE=Modo Cores
RANGE=Faixa
PALETTE=Paleta
PALE=Pálido
STRONG=Forte
GRID SIZE=Tam. Grade
X=X
Z=Z
DEPTH=Prof.
IRREGULAR=Irregular
GRID=Grade
ALLOW DRAG=Permite Arrastar
VERTICAL POSITION=Posição Vertical
LEVELS POSITION=Posição Níveis
LEVELS=Níveis
NUMBER=Número
LEVEL=Nível
AUTOMATIC=Automático
SNAP=Encaixa
FOLLOW MOUSE=Segue mouse
STACK=Empilha
HEIGHT 3D=Altura 3D
LINE MODE=Modo Linha
OVERLAP=Sobrepõe
STACK 100%=Empilha 100%
CLICKABLE=Clicável
AVAILABLE=Disponível
SELECTED=Selecionado
DATASOURCE=Fonte de Dados
GROUP BY=Agrupa por
CALC=Calc
OF=de
SUM=Soma
COUNT=Contagem
HIGH=Maior
LOW=Menor
AVG=Média
HOUR=Hora
DAY=Dia
WEEK=Semana
WEEKDAY=Dia da Semana
MONTH=Mês
QUARTER=Trimestre
YEAR=Ano
HOLE %=Buraco %
RESET POSITIONS=Reinicializa posições
MOUSE BUTTON=Botão Mouse
ENABLE DRAWING=Habilita desenho
ENABLE SELECT=Habilita Seleção
ENHANCED=Avançado
ERROR WIDTH=Larg. Erro
WIDTH UNITS=Unids Larg.
PERCENT=Percent.
LEFT AND RIGHT=Esquerda e Direita
TOP AND BOTTOM=Cima e Baixo
BORDER EDITOR=Editor Bordas
DASH=Traço
DOT=Ponto
DASH DOT=Traço Ponto
DASH DOT DOT=Traço Ponto Ponto
CALCULATE EVERY=Calcula todo
ALL POINTS=Todos ptos
NUMBER OF POINTS=Número de pontos
RANGE OF VALUES=Faixa de valores
FIRST=Primeiro
LAST=Último
TEEPREVIEW EDITOR=Editor TeePreview
ALLOW MOVE=Permite Mover
ALLOW RESIZE=Permite Redimens.
DRAG IMAGE=Arrasta Imagem
AS BITMAP=Como Bitmap
SHOW IMAGE=Mostra Imagem
MARGINS=Margens
SIZE=Tam.
3D %=3D %
ZOOM=Zoom
ELEVATION=Elevação
100%=100%
HORIZ. OFFSET=Desl. Horiz.
VERT. OFFSET=Desl. Vert.
PERSPECTIVE=Perspectiva
ANGLE=Ângulo
ORTHOGONAL=Ortogonal
ZOOM TEXT=Zoom Texto
SCALES=Escalas
TICKS=Marcas
MINOR=Menor
MAXIMUM=Máximo
MINIMUM=Mínimo
(MAX)=(máx)
(MIN)=(mín)
DESIRED INCREMENT=Incr.Desejado
(INCREMENT)=(incremento)
LOG BASE=Base Log
LOGARITHMIC=Logarítmico
MIN. SEPARATION %=% Separação Mín
MULTI-LINE=Multi-linhas
LABEL ON AXIS=Rótulo no Eixo
ROUND FIRST=Redondo Primeiro
MARK=Marca
LABELS FORMAT=Formato Rótulos
EXPONENTIAL=Exponencial
DEFAULT ALIGNMENT=Alinhamento Padrão
LEN=Tam
INNER=Dentro
AT LABELS ONLY=Só nos Rótulos
CENTERED=Centralizado
POSITION %=% Posição
START %=% Início
END %=% Final
OTHER SIDE=Outro lado
AXES=Eixos
BEHIND=Atrás
CLIP POINTS=Cortar Pontos
PRINT PREVIEW=Vis. Impressão
STEPS=Passos
MINIMUM PIXELS=Pixels Mínimo
ALLOW=Permite
ANIMATED=Animado
ALLOW SCROLL=Permite Rolar
TEEOPENGL EDITOR=Editor TeeOpenGL
AMBIENT LIGHT=Luz Ambiente
SHININESS=Brilho
FONT 3D DEPTH=Prof. Fonte 3D
ACTIVE=Ativo
FONT OUTLINES=Contorno Fontes
SMOOTH SHADING=Sombra Suave
LIGHT=Luz
Y=Y
INTENSITY=Intensidade
BEVEL=Borda
FRAME=Borda
ROUND FRAME=Borda Redonda
LOWERED=Rebaixado
RAISED=Elevado
SYMBOLS=Símbolos
TEXT STYLE=Estilo Texto
LEGEND STYLE=Estilo Legenda
VERT. SPACING=Espaço Vert.
SERIES NAMES=Nomes Séries
SERIES VALUES=Valores Séries
LAST VALUES=Últimos Valores
PLAIN=Simples
LEFT VALUE=Valor Esquerdo
RIGHT VALUE=Valor Direito
LEFT PERCENT=Percentual Esquerdo
RIGHT PERCENT=Percentual Direito
X VALUE=Valor X
X AND VALUE=X e Valor
X AND PERCENT=X e Percentual
CHECK BOXES=Caixas checagem
DIVIDING LINES=Linhas Divisoras
FONT SERIES COLOR=Cor Fonte Séries
POSITION OFFSET %=Desl % Posição
MARGIN=Margem
RESIZE CHART=Redim.Gráfico
CONTINUOUS=Contínuo
POINTS PER PAGE=Pontos por Página
SCALE LAST PAGE=Escala Últ Página
CURRENT PAGE LEGEND=Legenda pág Atual
PANEL EDITOR=Editor de Painel
BACKGROUND=Fundo
BORDERS=Bordas
BACK IMAGE=Imagem Fundo
STRETCH=Ajusta
TILE=Lado a Lado
BEVEL INNER=Moldura Interna
BEVEL OUTER=Moldura Externa
MARKS=Marcas
DATA SOURCE=Fonte de Dados
SORT=Sortir
CURSOR=Cursor
SHOW IN LEGEND=Mostra na Legenda
FORMATS=Formatos
VALUES=Valores
PERCENTS=Percento
HORIZONTAL AXIS=Eixo Horizontal
DATETIME=DataHora
VERTICAL AXIS=Eixo Vertical
ASCENDING=Ascendente
DESCENDING=Descendente
DRAW EVERY=Desenha cada
CLIPPED=Cortado
ARROWS=Setas
LENGTH=Comprim.
MULTI LINE=Multi linhas
ALL SERIES VISIBLE=Todas Séries Visíveis
LABEL=Rótulo
LABEL AND PERCENT=Rótulo e Porcent.
LABEL AND VALUE=Rótulo e Valor
PERCENT TOTAL=Porcent.Total
LABEL AND PERCENT TOTAL=Rótulo e Porcent.Total
X AND Y VALUES=Valores X e Y
MANUAL=Manual
RANDOM=Aleatório
FUNCTION=Função
NEW=Novo
EDIT=Edita
PERSISTENT=Persistente
ADJUST FRAME=Ajusta Borda
CENTER=Centr.
SUBTITLE=SubTítulo
SUBFOOT=SubRodapé
FOOT=Rodapé
VISIBLE WALLS=Paredes Visíveis
BACK=Atrás
DIF. LIMIT=Limite Dif.
ABOVE=Acima
WITHIN=Dentro
BELOW=Abaixo
CONNECTING LINES=Linhas de Conexão
BROWSE=Visualiza
TILED=Lado a Lado
INFLATE MARGINS=Inflar Margens
SQUARE=Quadrado
DOWN TRIANGLE=Triângulo Inv.
SMALL DOT=Ponto Pequeno
GLOBAL=Global
SHAPES=Formas
BRUSH=Broxa
DELAY=Atraso
MSEC.=msec.
MOUSE ACTION=Ação Mouse
MOVE=Move
CLICK=Clica
DRAW LINE=Desenha Linha
EXPLODE BIGGEST=Explode maior
TOTAL ANGLE=Ângulo Total
GROUP SLICES=Agrupa fatias
BELOW %=Abaixo %
BELOW VALUE=Abaixo Valor
OTHER=Outro
PATTERNS=Padrões
HORIZ. SIZE=Tam. Horiz.
VERT. SIZE=Tam. Vert.
SIZE %=% Tam
SERIES DATASOURCE TEXT EDITOR=Editor de fonte de dados da série
FIELDS=Campos
NUMBER OF HEADER LINES=Núm.linhas Cabeçalho
SEPARATOR=Separador
COMMA=Vírgula
SPACE=Espaço
TAB=Tab
FILE=Arquivo
WEB URL=URL Web
LOAD=Carrega
C LABELS=Rótulos C
R LABELS=Rótulos R
C PEN=Caneta C
R PEN=Caneta R
STACK GROUP=Empilha Grupo
MULTIPLE BAR=Barras Múltiplas
SIDE=Lados
SIDE ALL=Todos Lados
DRAWING MODE=Modo Desenho
WIREFRAME=Arame
DOTFRAME=Pontos
SMOOTH PALETTE=Paleta Suave
SIDE BRUSH=Broxa Lateral
ABOUT TEECHART PRO V7.0=Sobre TeeChart Pro v7.0
ALL RIGHTS RESERVED.=Todos Direitos Reservados.
VISIT OUR WEB SITE !=Visite nosso site !
TEECHART WIZARD=TeeChart Wizard
SELECT A CHART STYLE=Escolha um estilo de Gráfico
DATABASE CHART=Gráfico Banco de Dados
NON DATABASE CHART=Gráfico Sem Banco de Dados
SELECT A DATABASE TABLE=Selecione uma Tabela
ALIAS=Alias
TABLE=Tabela
BORLAND DATABASE ENGINE=Borland Database Engine
MICROSOFT ADO=Microsoft ADO
SELECT THE DESIRED FIELDS TO CHART=Escolha os campos para Gráfico
SELECT A TEXT LABELS FIELD=Texto para rótulos de Campo
CHOOSE THE DESIRED CHART TYPE=Tipo de gráfico desejado
2D=2D
CHART PREVIEW=Visualização Gráfico
SHOW LEGEND=Mostra Legenda
SHOW MARKS=Mostra Marcas
< BACK=< Anterior
EXPORT CHART=Exporta Gráfico
PICTURE=Figura
NATIVE=Nativo
KEEP ASPECT RATIO=Mantém aspecto
INCLUDE SERIES DATA=Inclui dados de Séries
FILE SIZE=Tamanho arquivo
DELIMITER=Delimitador
XML=XML
HTML TABLE=Tabela HTML
EXCEL=Excel
COLON=Ponto e Vírgula
INCLUDE=Inclui
POINT LABELS=Pontos Rótulos
POINT INDEX=Pontos Indice
HEADER=Cabeçalho
COPY=Copia
SAVE=Salva
SEND=Envia
FUNCTIONS=Funções
ADX=ADX
AVERAGE=Média
BOLLINGER=Bollinger
DIVIDE=Divide
EXP. AVERAGE=Média Exp.
EXP.MOV.AVRG.=Média Móvel Exp.
MACD=MACD
MOMENTUM=Momento
MOMENTUM DIV=Div.Momento
MOVING AVRG.=Média Móvel
MULTIPLY=Multiplica
R.S.I.=R.S.I.
ROOT MEAN SQ.=Raiz Quad.Média
STD.DEVIATION=Desvio Padrão
STOCHASTIC=Estocástico
SUBTRACT=Subtrai
SOURCE SERIES=Série Fonte
TEECHART GALLERY=Galeria TeeChart
DITHER=Difunde
REDUCTION=Redução
COMPRESSION=Compressão
LZW=LZW
RLE=RLE
NEAREST=Próximo
FLOYD STEINBERG=Floyd Steinberg
STUCKI=Stucki
SIERRA=Sierra
JAJUNI=JaJuNI
STEVE ARCHE=Steve Arche
BURKES=Burkes
WINDOWS 20=Windows 20
WINDOWS 256=Windows 256
WINDOWS GRAY=Windows Gray
GRAY SCALE=Escala Cinza
NETSCAPE=Netscape
QUANTIZE=Quantifica
QUANTIZE 256=Quantifica 256
% QUALITY=% Qualidade
PERFORMANCE=Performance
QUALITY=Qualidade
SPEED=Velocidade
COMPRESSION LEVEL=Nível Compressão
CHART TOOLS GALLERY=Galeria Ferramentas Gráfico
ANNOTATION=Anotação
AXIS ARROWS=Setas Eixo
COLOR BAND=Faixa Cores
COLOR LINE=Linha Colorida
DRAG MARKS=Marcas Arraste
MARK TIPS=Marcas Dicas
NEAREST POINT=Ponto Próximo
ROTATE=Gira
BEVEL SIZE=Tamanho borda
DELETE ROW=Apaga linha
VOLUME SERIES=Volume série
SINGLE=Simples
REMOVE CUSTOM COLORS=Remove cores pers.
USE PALETTE MINIMUM=Usa mínimo paleta
AXIS MAXIMUM=Máximo de eixo
AXIS CENTER=Centro de eixo
AXIS MINIMUM=Mínimo de eixo
DAILY (NONE)=Diário (nenhum)
WEEKLY=Semanal
MONTHLY=Mensal
BI-MONTHLY=Bi-mensal
QUARTERLY=Trimestral
YEARLY=Anual
DATETIME PERIOD=Período datas/horas
CASE SENSITIVE=Sensível a caixa
DRAG STYLE=Estilo de arraste
SQUARED=Quadrado
GRID 3D SERIES=Série grade 3d
DARK BORDER=Borda escura
PIE SERIES=Série pizza
FOCUS=Foco
EXPLODE=Explode
FACTOR=Fator
CHART FROM TEMPLATE (*.TEE FILE)=Gráfico a partir do modelo (arquivo *.tee)
OPEN TEECHART TEMPLATE FILE FROM=Abre arquivo modelo teechart de
BINARY=Binário
VOLUME OSCILLATOR=Oscilador de volume
PIE SLICES=Fatias de pizza
ARROW WIDTH=Comprimento seta
ARROW HEIGHT=Altura seta
DEFAULT COLOR=Cor padrão
OUTLINE GRADIENT=Gradiente contorno
BALANCE=Balanço
RADIAL OFFSET=Desloc. Radial
ROUND=Arredondado
SHOW PAGE NUMBER=Mostra número da página
COLOR EACH LINE=Colore cada linha
POINTER=Ponteiro
ARROW HEAD=Seta
DISTANCE=Distância
NUMBER OF SAMPLE VALUES=Número valores exemplo
POINT COLORS=Cores de pontos
PERIOD=Período
UP=Cima
DOWN=Baixo
SHADOW EDITOR=Editor de Sombra
CALLOUT=Chamada Externa
TEXT ALIGNMENT=Alinhamento Texto
AVAILABLE LANGUAGES=Idiomas disponíveis
CHOOSE A LANGUAGE=Escolha um idioma
CALCULATE USING=Calcula usando
EVERY NUMBER OF POINTS=Cada número de pontos
EVERY RANGE=Cada faixa
INCLUDE NULL VALUES=Inclui valores nulos
INVERTED SCROLL=Relagem invertida
DATE=Data
ENTER DATE=Entre data
ENTER TIME=Entre hora
DEVIATION=Desvio
UPPER=Superior
LOWER=Inferior
NOTHING=Nada
LEFT TRIANGLE=Triângulo esquerdo
RIGHT TRIANGLE=Triângulo direito
CONSTANT=Constante
SHOW LABELS=Mostra rótulos
SHOW COLORS=Mostra cores
XYZ SERIES=Séries XYZ
SHOW X VALUES=Mostra valores Show X
ACCUMULATE=Acumula
STEP=Passo
DRAG REPAINT=Repinta ao arrastar
NO LIMIT DRAG=Sem limite de arraste
SMOOTH=Suaviza
INTERPOLATE=Interpola
START X=X Início
NUM. POINTS=Num. Pontos
SORT BY=Classifica por
(NONE)=(nenhum)
CALCULATION=Cálculo
GROUP=Grupo
WEIGHT=Peso
EDIT LEGEND=Edita Legenda
FLAT=Liso
DRAW ALL=Desenha todos
IGNORE NULLS=Ignora nulos
OFFSET=Desloc.
Z %=Z %
LIGHT 0=Luz 0
LIGHT 1=Luz 1
LIGHT 2=Luz 2
DRAW STYLE=Estilo Desenho
POINTS=Pontos
DEFAULT BORDER=Borda padrão
SEPARATION=Separação
ROUND BORDER=Borda arredondada
RESIZE PIXELS TOLERANCE=Tolerância redim. pixels
FULL REPAINT=Repinta tudo
END POINT=Ponto final
BAND 1=Faixa 1
BAND 2=Faixa 2
TRANSPOSE NOW=Transpõe agora
PERIOD 1=Período 1
PERIOD 2=Período 2
PERIOD 3=Período 3
HISTOGRAM=Histograma
EXP. LINE=Exp. Linha
WEIGHTED=Ponderado
WEIGHTED BY INDEX=Ponderado por índice
BOX SIZE=Tamanho caixa
REVERSAL AMOUNT=Qtde.Reversa
PERCENTAGE=Percentagem
COMPLETE R.M.S.=R.M.S.Completo
BUTTON=Botão
ALL=Todos
START AT MIN. VALUE=Inicia no valor mín.
EXECUTE !=Executa !
IMAG. SYMBOL=Símbolo Imag.
SELF STACK=Auto empilha
SIDE LINES=Linhas de lado
EXPORT DIALOG=Exportar Diálogo
DRAG=Arraste
HANDPOINT=Apontador
HOURGLASS=Ampulheta
SLANT CUBE=Cubo inclinado
TICK LINES=Linhas grossas
% BAR DEPTH=% Prof. barra
METAL=Metal
WOOD=Madeira
STONE=Pedra
CLOUDS=Nuvens
GRASS=Grama
FIRE=Fogo
SNOW=Neve
HIGH-LOW=Alto-Baixo
VIEW SERIES NAMES=Visualiza nomes de séries
EDIT COLOR=Editar cor
MAKE NULL POINT=Criar ponto nulo
APPEND ROW=Adicionar linha
TEXT FONT=Fonte de texto
CHART THEME SELECTOR=Seletor de temas de gráficos
PREVIEW=Visualização
THEMES=Temas
COLOR PALETTE=Paleta de cores
VIEW 3D=Vista 3D
SCALE=Escala
MARGIN %=Margem %
DRAW BEHIND AXES=Desenha atrás eixos
X GRID EVERY=Grade x a cada
Z GRID EVERY=Grade Z a cada
DATE PERIOD=Período de datas
TIME PERIOD=Período de horas
USE SERIES Z=Usa série z
NUMERIC FORMAT=Formato numérico
DATE TIME=Data hora
GEOGRAPHIC=Geográfico
DECIMALS=Decimais
FIXED=Fixo
THOUSANDS=Milhares
CURRENCY=Moeda
VIEWS=Vista=
ALTERNATE=Alternado
ZOOM ON UP LEFT DRAG=Arrastando botão esq.
FIXED POSITION=Posição fixa
NO CHECK BOXES=Sem caixas de checagem
RADIO BUTTONS=Botões de rádio
Z DATETIME=Z datahora
SYMBOL=Símbolo
AUTO HIDE=Auto esconde
GALLERY=Galeria
INVERTED GRAY=Cinza invertido
RAINBOW=Arco-íris
TEECHART LIGHTING=Iluminação TeeChart
LINEAR=Linear
SPOTLIGHT=Focalizada
SHAPE INDEX=Índice forma
CLOSED=Fechado
DESIGN TIME OPTIONS=Opções de projeto
LANGUAGE=Idioma
CHART GALLERY=Galeria de gráficos
MODE=Modo
CHART EDITOR=Editor gráfico
REMEMBER SIZE=Lembra tamanho
REMEMBER POSITION=Lembra posição
TREE MODE=Modo árvore
RESET=Reinicializa
NEW CHART=Novo gráfico
DEFAULT THEME=Tema padrão
TEECHART DEFAULT=Padrão TeeChart
CLASSIC=Clássico
BUSINESS=Negócio
WEB=WEB
WINDOWS XP=Windows XP
BLUES=AZUIS
MULTIPLE PIES=Múltiplas pizzas
3D GRADIENT=Gradiente 3D
DISABLE=Desabilita
COLOR EACH SLICE=Colore cada fatia
BASE LINE=Linha de base
INITIAL DELAY=Demora inicial
THUMB=Polegar
AUTO-REPEAT=Auto-repete
BACK COLOR=Cor de fundo
HANDLES=Manipuladores
ALLOW RESIZE CHART=Permite redimensionar gráfico
LOOP=Loop
ONE WAY=MÃO ÚNICA
DRAW BEHIND SERIES=Desenha atrás séries
SURFACE=SUPERFÍCIE
CELL=CÉLULA
ROW=Linha
COLUMN=Coluna
FAST BRUSH=Pincel rápido
SVG OPTIONS=Opções SVG
TEXT ANTI-ALIAS=Texto anti-alias
THEME=Tema
TEXT QUOTES=Notações de texto
PERIMETER=Perímetro
ACE=Ás
CARIBE SUN=Sol Caribenho
CLEAR DAY=Dia limpo
DESERT=Deserto
FARM=Fazenda
FUNKY=Esquisito
GOLF=Golfe
HOT=Quente
NIGHT=Noite
PASTEL=Pastel
SEA=Mar
SEA 2=Mar 2
SUNSET=Por do sol
TROPICAL=Tropical
RADIAL=Radial
DIAGONAL UP=Diagonal cima
DIAGONAL DOWN=Diagonal baixo
CLIP SERIES=Trunca séries
SERIES BAND=Faixa de série
SURFACE NEAREST=Superfície próxima
COVER=COBERTURA=
HIDE TRIANGLES=Esconde triângulos
MIRRORED=Espelhado
VALUE SOURCE=Valor fonte";
            }
        }
        /// <summary>
        /// Makes this language the active one. It can be called any number of times: the list is
        /// built only once, and the texts and flags are written again on every call.
        /// </summary>
        public static void TeeSetBrazil()
        {
            // The list is built before it is handed over, so TeeLanguage never receives null from
            // here. TeeLanguage gets a reference to the same TStringList object, not a copy. This
            // class stays the owner and is the one that frees it in Finalization.
            TeeCreateBrazil();
            // The previous value of TeeLanguage is overwritten here and not freed by this method.
            // From here on TeeLanguage and TeeBrazilLanguage refer to one list.
            TeeConst.Units.TeeConst.TeeLanguage = TeeBrazilLanguage;
            // Runs after the list is in place and rewrites every message field on each call.
            // Calling this again after another language was active puts these texts back.
            TeeBrazilConstants();
            // Both flags are set on every call, after the texts, so this language always leaves
            // them at these values whatever language was active before.
            TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
            TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
        }
        /// <summary>
        /// Frees the lookup list and leaves the field null. It is safe to reach with the field
        /// already null.
        /// </summary>
        public static void Finalization()
        {
            // SysUtils.FreeAndNil takes its argument by ref as an object-typed variable, and C#
            // will not pass a ref TStringList there. The field is therefore copied into an object
            // local, freed and set to nil through that local, then copied back. The 'as' cast of
            // null yields null, so the field always ends up null. Calling this a second time
            // reaches Free with nil, which the VCL skips. A later TeeCreateBrazil then builds a
            // fresh list.
            object language = TeeBrazilLanguage;
            SysUtils.FreeAndNil(ref language);
            TeeBrazilLanguage = language as TStringList;
        }
        /// <summary>
        /// Called once from the static constructor and does nothing. Building the list and writing
        /// the texts are left to TeeCreateBrazil and TeeSetBrazil, which callers invoke directly.
        /// </summary>
        public static void Initialization()
        {
        }
    }
}

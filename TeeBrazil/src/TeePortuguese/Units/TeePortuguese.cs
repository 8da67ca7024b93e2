/*
 * Switches the charting library's visible texts to Portuguese by writing into static fields owned
 * by the TeeConst and TeeProCo units. TeeSetPortuguese is the entry point. It first has
 * TeeCreatePortuguese build the shared caption list once, then gives that same list to
 * TeeConst.TeeLanguage, rewrites the message constants through TeePortugueseConstants and sets two
 * language flags. The list lives in one static field that all three methods share, so it must be
 * created before it is published. The static constructor forces the dependent units' static setup
 * and registers Finalization, which frees the list and clears the field so that a later switch
 * builds a new one.
 */
namespace TeePortuguese.Units {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// Holds the Portuguese language pack. It keeps a static lookup list of translated captions, a
    /// method that overwrites the library's message constants, and the matching setup and shutdown
    /// code.
    /// </summary>
    public sealed class TeePortuguese {
        
        /// <summary>
        /// Null until TeeCreatePortuguese runs, and null again after Finalization. Code that reads
        /// it directly must allow for both cases.
        /// </summary>
        public static TStringList TeePortugueseLanguage;
        
        /// <summary>
        /// The method only overwrites static message fields in TeeConst and TeeProCo. It creates
        /// nothing and is safe to repeat, and it is internal so that callers go through
        /// TeeSetPortuguese.
        /// </summary>
        internal static void TeePortugueseConstants() {
            TeeConst.Units.TeeConst.TeeMsg_Copyright = "© 1995-2009 por Marta Exemplo";
            // Several messages here write a limit straight into their text, such as > 0, >= 0 or
            // >= 2. The text is a fixed literal and is not built from the limit, so if a limit
            // changes, the wording stays as it is until it is edited here.
            TeeConst.Units.TeeConst.TeeMsg_LegendFirstValue = "Valor da primeira legenda deve ser > 0";
            TeeConst.Units.TeeConst.TeeMsg_LegendColorWidth = "Largura da cor da legenda deve ser > 0%";
            // This message carries no placeholder, so it is shown exactly as written.
            TeeConst.Units.TeeConst.TeeMsg_SeriesSetDataSource = "Sem ParentChart para validar DataSource";
            // The %s is the one argument this message expects. A translation has to keep the same
            // placeholders in the same order, because the arguments come from the code that raises
            // the message, not from this text.
            TeeConst.Units.TeeConst.TeeMsg_SeriesInvDataSource = "Sem DataSource válido: %s";
            TeeConst.Units.TeeConst.TeeMsg_FillSample = "FillSampleValues NumValues deve ser > 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogDateTime = "Eixo DataHora não pode ser Logarítmico";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogNotPositive = "Valores Máx e Mín de Eixo Logarítmico devem ser  >= 0";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabelSep = "% separação de Labels deve ser maior que  0";
            TeeConst.Units.TeeConst.TeeMsg_AxisIncrementNeg = "Incremento de eixo deve ser >= 0";
            // These two messages state the minimum and maximum rule from opposite sides. Each is a
            // separate field, so both need editing if the wording of the rule changes.
            TeeConst.Units.TeeConst.TeeMsg_AxisMinMax = "Valor Mínimo do eixo deve ser <= Máximo";
            TeeConst.Units.TeeConst.TeeMsg_AxisMaxMin = "Valor Máximo do eixo deve ser >= Mínimo";
            TeeConst.Units.TeeConst.TeeMsg_AxisLogBase = "Base de eixo Logarítmico deve ser >= 2";
            TeeConst.Units.TeeConst.TeeMsg_MaxPointsPerPage = "MaxPointsPerPage deve ser >= 0";
            // The two %d receive the lower and then the upper bound of the allowed range, in that
            // order.
            TeeConst.Units.TeeConst.TeeMsg_3dPercent = "Percentual de efeito 3D deve estar entre %d e %d";
            TeeConst.Units.TeeConst.TeeMsg_CircularSeries = "Dependências Circulares entre Séries não permitidas";
            // The 16k figure is part of the sentence. It is not a value read from anywhere else.
            TeeConst.Units.TeeConst.TeeMsg_WarningHiColor = "16k Cores ou superior requerido para melhor apresentação";
            // This is the single-line form of the percent text. It takes the same two string
            // arguments as the field after it, so the placeholders in both must stay in the same
            // order.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf = "%s de %s";
            // The "\r" splits the text onto two lines where it is drawn. The two %s are filled in
            // order, first the part and then the whole.
            TeeConst.Units.TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rde %s";
            // This is a number format pattern, not display text. The "%" in it is a literal
            // character placed after the formatted number.
            TeeConst.Units.TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
            // With a value of 12345.6789, this pattern gives 12,345.679 under an English locale.
            // The comma turns on thousands grouping, and the three optional # after the point
            // round to at most three decimals and drop trailing zeros, so 2.5 shows as 2.5.
            TeeConst.Units.TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
            // The quoted "x10" is literal text inside the numeric format, and the "E+0" part
            // produces the exponent.
            TeeConst.Units.TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
            // From here on, most fields hold short captions instead of error texts. They carry no
            // placeholders, so they can be reworded freely.
            TeeConst.Units.TeeConst.TeeMsg_AxisTitle = "Título do Eixo";
            TeeConst.Units.TeeConst.TeeMsg_AxisLabels = "Rótulos do Eixo";
            // The range 0 to 60 is spelled out literally in the message rather than filled in.
            TeeConst.Units.TeeConst.TeeMsg_RefreshInterval = "Intervalo de refrescamento deve estar entre 0 e  60";
            TeeConst.Units.TeeConst.TeeMsg_SeriesParentNoSelf = "Series.ParentChart não pode ser eu mesmo!";
            // Pie is rendered as Pizza here, and the same word appears in TeeMsg_ValuesPie,
            // TeeMsg_SemiPie and the pie drag hints below. Each is a separate field, so a change
            // of term has to be made in every one of them.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLine = "Linha";
            TeeConst.Units.TeeConst.TeeMsg_GalleryPoint = "Ponto";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArea = "Área";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBar = "Barra";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar = "Barra Horiz.";
            TeeConst.Units.TeeConst.TeeMsg_Stack = "Pilha";
            TeeConst.Units.TeeConst.TeeMsg_GalleryPie = "Pizza";
            TeeConst.Units.TeeConst.TeeMsg_GalleryCircled = "Círculo";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine = "Linha Rápida";
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine = "Linha Horiz";
            // The eight PieSample fields are numbered 1 to 8 without a gap. They hold plain nouns
            // with no placeholders.
            TeeConst.Units.TeeConst.TeeMsg_PieSample1 = "Carros";
            TeeConst.Units.TeeConst.TeeMsg_PieSample2 = "Fones";
            TeeConst.Units.TeeConst.TeeMsg_PieSample3 = "Tabelas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample4 = "Monitores";
            TeeConst.Units.TeeConst.TeeMsg_PieSample5 = "Lâmpadas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample6 = "Teclados";
            TeeConst.Units.TeeConst.TeeMsg_PieSample7 = "Bicicletas";
            TeeConst.Units.TeeConst.TeeMsg_PieSample8 = "Cadeiras";
            // This is a font family name rather than display text, which is why it keeps the same
            // value in every language.
            TeeConst.Units.TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
            // This message takes one string argument. With the value Series1, the text reads
            // Editando Series1.
            TeeConst.Units.TeeConst.TeeMsg_Editing = "Editando %s";
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard = "Padrão";
            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended = "Extendido";
            TeeConst.Units.TeeConst.TeeMsg_GalleryFunctions = "Funções";
            // The "&" marks the following letter as the menu or button accelerator. Two items in
            // the same menu should not share one.
            TeeConst.Units.TeeConst.TeeMsg_EditChart = "E&dita Gráfico...";
            // The accelerator here is V and the next line uses x. Both differ from the d in the
            // edit caption above, so these three items do not clash when they sit in one menu.
            TeeConst.Units.TeeConst.TeeMsg_PrintPreview = "&Visualiza Impressão...";
            TeeConst.Units.TeeConst.TeeMsg_ExportChart = "E&xporta Gráfico...";
            TeeConst.Units.TeeConst.TeeMsg_CustomAxes = "Eixos Personalizados...";
            // This message takes two string arguments, and the colons are literal text. With the
            // values A and B, the message reads A: Classe de Edição Inválida: B.
            TeeConst.Units.TeeConst.TeeMsg_InvalidEditorClass = "%s: Classe de Edição Inválida: %s";
            // There is one string argument at the start, followed by literal text.
            TeeConst.Units.TeeConst.TeeMsg_MissingEditorClass = "%s: não tem Diálogo de Edição";
            TeeConst.Units.TeeConst.TeeMsg_GalleryArrow = "Seta";
            // &T makes T the accelerator. In the next field, the > after Próximo is literal text,
            // not a format directive.
            TeeConst.Units.TeeConst.TeeMsg_ExpFinish = "&Termina";
            TeeConst.Units.TeeConst.TeeMsg_ExpNext = "&Próximo >";
            TeeConst.Units.TeeConst.TeeMsg_GalleryGantt = "Gantt";
            // The ten GanttSample fields are numbered 1 to 10 without a gap and hold plain nouns.
            // GanttSample10 keeps an English word.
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
            // The trailing colon is part of the stored text.
            TeeConst.Units.TeeConst.TeeMsg_NewSeriesTitle = "Novo Título da Série:";
            TeeConst.Units.TeeConst.TeeMsg_DateTime = "DataHora";
            // The four axis names here use the same Portuguese words as the LEFT AXIS, RIGHT AXIS,
            // TOP AXIS and BOTTOM AXIS keys in the lookup list. A rename should touch both places
            // so the two stay matching.
            TeeConst.Units.TeeConst.TeeMsg_TopAxis = "Eixo Superior";
            TeeConst.Units.TeeConst.TeeMsg_BottomAxis = "Eixo Inferior";
            TeeConst.Units.TeeConst.TeeMsg_LeftAxis = "Eixo Esquerdo";
            TeeConst.Units.TeeConst.TeeMsg_RightAxis = "Eixo Direito";
            // This message takes one string argument. With Series1 the question reads Exclui
            // Series1 ?, and the space before the question mark is part of the literal.
            TeeConst.Units.TeeConst.TeeMsg_SureToDelete = "Exclui %s ?";
            TeeConst.Units.TeeConst.TeeMsg_DateTimeFormat = "For&mato DataHora:";
            TeeConst.Units.TeeConst.TeeMsg_Default = "Padrão";
            TeeConst.Units.TeeConst.TeeMsg_ValuesFormat = "For&mato Valores:";
            TeeConst.Units.TeeConst.TeeMsg_Maximum = "Máximo";
            TeeConst.Units.TeeConst.TeeMsg_Minimum = "Mínimo";
            TeeConst.Units.TeeConst.TeeMsg_DesiredIncrement = "% Incremento Desejado";
            // The %s receives the reason text. With a reason r, the message reads Valor Incorreto.
            // Razão: r.
            TeeConst.Units.TeeConst.TeeMsg_IncorrectMaxMinValue = "Valor Incorreto. Razão: %s";
            // The square brackets are literal text that show the expected input shape: a number of
            // days, then a time.
            TeeConst.Units.TeeConst.TeeMsg_EnterDateTime = "Entre [Número de Dias] [hh:nn:ss]";
            TeeConst.Units.TeeConst.TeeMsg_SureToApply = "Aplica Mudanças ?";
            TeeConst.Units.TeeConst.TeeMsg_SelectedSeries = "(Série Selecionada)";
            // &R makes R the accelerator of this caption.
            TeeConst.Units.TeeConst.TeeMsg_RefreshData = "&Refresca Dados";
            // These two values are stored as strings even though they hold numbers. Whatever reads
            // them must convert them, so they have to stay plain digits.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontSize = "8";
            TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize = "443";
            // Function captions start here. High and Low are given Maior and Menor, the same words
            // the lookup list gives the HIGH and LOW keys.
            TeeConst.Units.TeeConst.TeeMsg_FunctionAdd = "Adiciona";
            TeeConst.Units.TeeConst.TeeMsg_FunctionSubtract = "Subtrai";
            TeeConst.Units.TeeConst.TeeMsg_FunctionMultiply = "Multiplica";
            TeeConst.Units.TeeConst.TeeMsg_FunctionDivide = "Divide";
            TeeConst.Units.TeeConst.TeeMsg_FunctionHigh = "Maior";
            TeeConst.Units.TeeConst.TeeMsg_FunctionLow = "Menor";
            TeeConst.Units.TeeConst.TeeMsg_FunctionAverage = "Média";
            TeeConst.Units.TeeConst.TeeMsg_GalleryShape = "Forma";
            TeeConst.Units.TeeConst.TeeMsg_GalleryBubble = "Bolha";
            // The None function is captioned Copia. This is the same text the lookup list gives
            // the COPY key and that TeeCommanMsg_Copy receives further down.
            TeeConst.Units.TeeConst.TeeMsg_FunctionNone = "Copia";
            // The parentheses are part of the value, as in TeeMsg_All further down.
            TeeConst.Units.TeeConst.TeeMsg_None = "(nenhum)";
            // These texts are wrapped in braces, matching how comment blocks are written in Delphi
            // source.
            TeeConst.Units.TeeConst.TeeMsg_PrivateDeclarations = "{ Declarações privadas }";
            TeeConst.Units.TeeConst.TeeMsg_PublicDeclarations = "{ Declarações públicas }";
            // This is a font family name kept the same for every language, like GalleryLogoFont
            // above.
            TeeConst.Units.TeeConst.TeeMsg_DefaultFontName = "Arial";
            TeeConst.Units.TeeConst.TeeMsg_CheckPointerSize = "Tamanho do ponteiro deve ser maior que zero";
            // &b makes b the accelerator of this caption.
            TeeConst.Units.TeeConst.TeeMsg_About = "So&bre TeeChart...";
            // These identifiers are given English values even in the Portuguese pack.
            TeeConst.Units.TeeConst.tcAdditional = "Additional";
            TeeConst.Units.TeeConst.tcDControls = "Data Controls";
            TeeConst.Units.TeeConst.tcQReport = "QReport";
            TeeConst.Units.TeeConst.TeeMsg_DataSet = "Dataset";
            TeeConst.Units.TeeConst.TeeMsg_AskDataSet = "&Dataset:";
            TeeConst.Units.TeeConst.TeeMsg_SingleRecord = "Registro único";
            TeeConst.Units.TeeConst.TeeMsg_AskDataSource = "&DataSource:";
            TeeConst.Units.TeeConst.TeeMsg_Summary = "Sumário";
            // The >= 0 is fixed text, like the other limits in this method.
            TeeConst.Units.TeeConst.TeeMsg_FunctionPeriod = "Período da Função deve ser >= 0";
            TeeConst.Units.TeeConst.TeeMsg_TeeChartWizard = "TeeChart Wizard";
            // WizardTab keeps an English word, like the Dataset and DataSource captions around it.
            TeeConst.Units.TeeConst.TeeMsg_WizardTab = "Business";
            TeeConst.Units.TeeConst.TeeMsg_ClearImage = "Lim&pa";
            TeeConst.Units.TeeConst.TeeMsg_BrowseImage = "V&isualiza...";
            // The space before the question mark is part of the stored text.
            TeeConst.Units.TeeConst.TeeMsg_WizardSureToClose = "Tem certeza que deseja fechar o TeeChart Wizard ?";
            // This message takes one string argument. With Price, the text reads Campo Price não
            // existe.
            TeeConst.Units.TeeConst.TeeMsg_FieldNotFound = "Campo %s não existe";
            TeeConst.Units.TeeConst.TeeMsg_DepthAxis = "Prof.Eixo";
            TeeConst.Units.TeeConst.TeeMsg_PieOther = "Outro";
            // These two hold sample strings that belong to no language, so they stay the same in
            // every pack.
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery1 = "abc";
            TeeConst.Units.TeeConst.TeeMsg_ShapeGallery2 = "123";
            // Each Values text is a short label: X and Y, the pie and bar values, the angle, the
            // Gantt start, end and next task, the bubble radius and the two arrow end points.
            TeeConst.Units.TeeConst.TeeMsg_ValuesX = "X";
            TeeConst.Units.TeeConst.TeeMsg_ValuesY = "Y";
            // Pizza and Barra repeat the gallery captions for pie and bar. These are separate
            // fields, so each one must be edited on its own.
            TeeConst.Units.TeeConst.TeeMsg_ValuesPie = "Pizza";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBar = "Barra";
            TeeConst.Units.TeeConst.TeeMsg_ValuesAngle = "Ângulo";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttStart = "Início";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttEnd = "Final";
            TeeConst.Units.TeeConst.TeeMsg_ValuesGanttNextTask = "PróxTarefa";
            TeeConst.Units.TeeConst.TeeMsg_ValuesBubbleRadius = "Raio";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndX = "FimX";
            TeeConst.Units.TeeConst.TeeMsg_ValuesArrowEndY = "FimY";
            // Legend, title, foot and period captions are plain nouns without placeholders.
            TeeConst.Units.TeeConst.TeeMsg_Legend = "Legenda";
            TeeConst.Units.TeeConst.TeeMsg_Title = "Título";
            TeeConst.Units.TeeConst.TeeMsg_Foot = "Rodapé";
            TeeConst.Units.TeeConst.TeeMsg_Period = "Período";
            // This TeeProCo field is assigned again further down, and the later assignment is the
            // value that remains.
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Faixa Período";
            // The %s sits in the middle of the sentence. With an argument v, the text reads
            // Calcula v cada:.
            TeeConst.Units.TeeConst.TeeMsg_CalcPeriod = "Calcula %s cada:";
            TeeConst.Units.TeeConst.TeeMsg_SmallDotsPen = "Pontos Pequenos";
            // These three messages are built from TeeMsg_TeeExtension as it stands when this
            // method runs. A later change to the extension does not update them, and they must be
            // rebuilt by calling this again.
            TeeConst.Units.TeeConst.TeeMsg_InvalidTeeFile = ("Gráfico Inválido em arquivo *." + TeeConst.Units.TeeConst.TeeMsg_TeeExtension);
            TeeConst.Units.TeeConst.TeeMsg_WrongTeeFileFormat = ("Formato de arquivo *." + (TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " incorreto"));
            TeeConst.Units.TeeConst.TeeMsg_EmptyTeeFile = ("Arquivo *." + (TeeConst.Units.TeeConst.TeeMsg_TeeExtension + " vazio"));
            // These come in Name and Desc pairs for four categories: axes, walls, titles and 3D.
            // Each Name is followed directly by its matching Desc.
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryName = "Eixos Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartAxesCategoryDesc = "Propriedades e eventos dos Eixos do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryName = "Paredes Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartWallsCategoryDesc = "Propriedades e eventos das Paredes do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryName = "Títulos Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Propriedades e eventos dos Títulos do Gráfico";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryName = "Gráfico 3D";
            TeeConst.Units.TeeConst.TeeMsg_Chart3DCategoryDesc = "Propriedades e eventos do Gráfico 3D";
            // The value ends in a space, and that space is kept as part of the stored text.
            TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor = "Personal. ";
            TeeConst.Units.TeeConst.TeeMsg_Series = "Série";
            TeeConst.Units.TeeConst.TeeMsg_SeriesList = "Série...";
            // The two %d are filled in order. With 2 and 5, the text reads Pág. 2 de 5.
            TeeConst.Units.TeeConst.TeeMsg_PageOfPages = "Pág. %d de %d";
            // The %d takes the size as a whole number. With 2048, the text reads 2048 bytes.
            TeeConst.Units.TeeConst.TeeMsg_FileSize = "%d bytes";
            // Navigation captions follow in the order first, prior, next, last, insert, delete,
            // edit, post and cancel.
            TeeConst.Units.TeeConst.TeeMsg_First = "Primeiro";
            TeeConst.Units.TeeConst.TeeMsg_Prior = "Anterior";
            TeeConst.Units.TeeConst.TeeMsg_Next = "Próximo";
            TeeConst.Units.TeeConst.TeeMsg_Last = "Último";
            TeeConst.Units.TeeConst.TeeMsg_Insert = "Insere";
            TeeConst.Units.TeeConst.TeeMsg_Delete = "Exclui";
            // Unlike its neighbours, this line writes to TeeProCo. TeeProCo.TeeMsg_Edit is
            // assigned Edita again later in the method with the same text.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edita";
            TeeConst.Units.TeeConst.TeeMsg_Post = "Grava";
            TeeConst.Units.TeeConst.TeeMsg_Cancel = "Cancela";
            // The parentheses are part of the value, as with TeeMsg_None above.
            TeeConst.Units.TeeConst.TeeMsg_All = "(todos)";
            TeeConst.Units.TeeConst.TeeMsg_Index = "Índice";
            TeeConst.Units.TeeConst.TeeMsg_Text = "Texto";
            // Each As caption is followed by the filter string for the same format. Here B is the
            // accelerator.
            TeeConst.Units.TeeConst.TeeMsg_AsBMP = "como &Bitmap";
            // File dialog filters alternate description and mask, separated by "|". The count of
            // "|" must stay odd, so every description has a mask.
            TeeConst.Units.TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
            // &M makes M the accelerator. The matching filter is the four-part one below.
            TeeConst.Units.TeeConst.TeeMsg_AsEMF = "como &Metafile";
            // Two filter pairs are held in one string here, so there are four "|"-separated parts
            // in all.
            TeeConst.Units.TeeConst.TeeMsg_EMFFilter = "Metafiles Avaçadas (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
            // This message carries no placeholder.
            TeeConst.Units.TeeConst.TeeMsg_ExportPanelNotSet = "Propriedade de painel não configurada no formato de Exportação";
            // Style captions from here on are plain nouns. Normal is the same word in both
            // languages, so it is kept unchanged.
            TeeConst.Units.TeeConst.TeeMsg_Normal = "Normal";
            TeeConst.Units.TeeConst.TeeMsg_NoBorder = "Sem Moldura";
            TeeConst.Units.TeeConst.TeeMsg_Dotted = "Pontilhado";
            TeeConst.Units.TeeConst.TeeMsg_Colors = "Cores";
            TeeConst.Units.TeeConst.TeeMsg_Filled = "Preenchido";
            TeeConst.Units.TeeConst.TeeMsg_Marks = "Marcas";
            TeeConst.Units.TeeConst.TeeMsg_Stairs = "Degraus";
            TeeConst.Units.TeeConst.TeeMsg_Points = "Pontos";
            TeeConst.Units.TeeConst.TeeMsg_Height = "Altura";
            TeeConst.Units.TeeConst.TeeMsg_Hollow = "Vazado";
            TeeConst.Units.TeeConst.TeeMsg_Point2D = "Ponto 2D";
            // Point style names follow. Circle gets Círculo, the same text as GalleryCircled
            // above, although the two are separate fields.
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
            // These two temp-folder messages have no placeholders.
            TeeConst.Units.TeeConst.TeeMsg_CanNotFindTempPath = "Impossível encontrar pasta Temp";
            TeeConst.Units.TeeConst.TeeMsg_CanNotCreateTempChart = "Impossível criar pasta Temp";
            // The %d receives a numeric error code. With 2, the text ends in Erro Mapi: 2.
            TeeConst.Units.TeeConst.TeeMsg_CanNotEmailChart = "Impossível email TeeChart. Erro Mapi: %d";
            // The first %d is the offending index and the second is the highest valid index. The
            // range is shown as starting at 0.
            TeeConst.Units.TeeConst.TeeMsg_SeriesDelete = "Exclui Série: ValueIndex %d fora de limites (0 a %d).";
            // From here on, most assignments target TeeProCo. The static constructor runs
            // TeeProCo's class constructor before any member of this class can be used, so the
            // fields are set up by then.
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
            // The range 1 to 20 is fixed text. It is not filled in from a variable.
            TeeProCo.Units.TeeProCo.TeeMsg_PolyDegreeRange = "Grau de polinômio deve estar entre 1 e 20";
            // The %d receives the upper bound. With 5, the text reads Vetor resposta deve estar
            // entre 1 e 5.
            TeeProCo.Units.TeeProCo.TeeMsg_AnswerVectorIndex = "Vetor resposta deve estar entre 1 e %d";
            TeeProCo.Units.TeeProCo.TeeMsg_FittingError = "Impossível processar ajuste";
            TeeProCo.Units.TeeProCo.TeeMsg_PeriodRange = "Período deve ser >= 0";
            // The limits 0 and 1 are written into the text.
            TeeProCo.Units.TeeProCo.TeeMsg_ExpAverageWeight = "Peso MédiaExp deve estar entre 0 e 1";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryErrorBar = "Barra Erro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryError = "Erro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryHighLow = "Cima-Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentum = "Momento";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMomentumDiv = "Div.Momento";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpAverage = "Média Exp.";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionMovingAverage = "Média Móvel";
            TeeProCo.Units.TeeProCo.TeeMsg_FunctionExpMovAve = "Média Móvel Exp.";
            // R.S.I., MACD and ADX are kept as abbreviations, matching the lookup list keys of the
            // same name.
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
            // The load and save captions end in ... and carry no accelerator letter.
            TeeProCo.Units.TeeProCo.TeeMsg_LoadChart = "Abrir TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_SaveChart = "Salvar TeeChart...";
            TeeProCo.Units.TeeProCo.TeeMsg_TeeFiles = "Arquivos TeeChart Pro";
            // GallerySamples shares its text, Outro, with TeeConst.TeeMsg_PieOther. They are
            // separate fields, so changing one does not change the other.
            TeeProCo.Units.TeeProCo.TeeMsg_GallerySamples = "Outro";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryStats = "Estats.";
            // There is one string argument, at the end of the message.
            TeeProCo.Units.TeeProCo.TeeMsg_CannotFindEditor = "Impossível encontrar Form de edição de Séries: %s";
            // The integer code comes first and the URL string second. With 404 and a URL u, the
            // text reads Cód.Erro: 404 baixando Gráfico da URL: u. The next message follows the
            // same order.
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadChartFromURL = "Cód.Erro: %d baixando Gráfico da URL: %s";
            TeeConst.Units.TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Cód.Erro: %d baixando dados da Série da URL: %s";
            TeeConst.Units.TeeConst.TeeMsg_Test = "Teste...";
            // The five labels Data, Abre, Cima, Baixo and Fecha pair, in that order, with the
            // Date, Open, High, Low and Close fields.
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesDate = "Data";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOpen = "Abre";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesHigh = "Cima";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesLow = "Baixo";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesClose = "Fecha";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesOffset = "Desloc.t";
            TeeProCo.Units.TeeProCo.TeeMsg_ValuesStdError = "Erro Pad.";
            TeeProCo.Units.TeeProCo.TeeMsg_Grid3D = "Grade 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_LowBezierPoints = "Número de pontos Bezier deve ser > 1";
            // The TeeCommanMsg fields form a separate group in TeeProCo from the TeeMsg ones.
            // Normal, Edit and Copy repeat words used elsewhere but are distinct fields, so each
            // one must be kept in step on its own.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Normal = "Normal";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Edit = "Edita";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Print = "Imprime";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Copy = "Copia";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Save = "Salva";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_3D = "3D";
            // The two %d receive the rotation and then the elevation, in that order. Their values
            // are shown in degrees.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotating = "Rotação: %d° Elevação: %d°";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Rotate = "Gira";
            // The two %d are filled in order. With 10 and -5, the text reads Desloc.Horiz.: 10
            // Desloc.Vert.: -5.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Moving = "Desloc.Horiz.: %d Desloc.Vert.: %d";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Move = "Move";
            // "%%" is the escaped literal percent sign in a format string. With a value of 150,
            // this displays "Zoom: 150 %".
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zooming = "Zoom: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Zoom = "Zoom";
            // This uses the same escaping as the zoom text, so a value of 40 displays as 3D: 40 %.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Depth = "Prof.";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart = "Gráfico";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel = "Painel";
            // Each of these four labels takes one string argument, placed right after Arraste.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_RotateLabel = "Arraste %s para Girar";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_MoveLabel = "Arraste %s para Mover";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_ZoomLabel = "Arraste %s para Zoom";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_DepthLabel = "Arraste %s para dimensionar 3D";
            // The normal and pie labels take no argument, unlike the four drag labels before them.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalLabel = "Arraste botão esquerdo para Zoom, botão direito para Scroll";
            TeeProCo.Units.TeeProCo.TeeCommanMsg_NormalPieLabel = "Arraste fatia da Pizza para Explodi-la";
            // The two %d are filled in order, slice number first, then the explode amount. The
            // trailing "%%" prints a single percent sign.
            TeeProCo.Units.TeeProCo.TeeCommanMsg_PieExploding = "Fatia: %d Explodida: %d %%";
            // The >= 4 is fixed text, like the other limits in this method.
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceLess = "Número de pontos deve ser >= 4";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceAllColinear = "Todos pontos colineares";
            TeeProCo.Units.TeeProCo.TeeMsg_TriSurfaceSimilar = "Pontos semelhantes - impossível executar";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryTriSurface = "Sup.Triangular";
            TeeProCo.Units.TeeProCo.TeeMsg_AllSeries = "Todas Séries";
            // This is the same field and text as the earlier TeeProCo.TeeMsg_Edit assignment in
            // this method, so this second write leaves the value as it was.
            TeeProCo.Units.TeeProCo.TeeMsg_Edit = "Edita";
            TeeProCo.Units.TeeProCo.TeeMsg_GalleryFinancial = "Financeiro";
            // The tool names here use the same Portuguese words as the lookup list's tool-gallery
            // keys, such as DRAG MARKS, AXIS ARROWS, COLOR BAND and MARK TIPS. Changing one
            // without the other makes the two disagree.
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
            // These two category captions differ only by the word Série, which separates chart
            // actions from series actions.
            TeeProCo.Units.TeeProCo.TeeMsg_CategoryChartActions = "Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_CategorySeriesActions = "Série Gráfico";
            // Actions come as caption and Hint fields. Every caption in this group carries an &
            // accelerator and no hint does.
            TeeProCo.Units.TeeProCo.TeeMsg_Action3D = "&3D";
            TeeProCo.Units.TeeProCo.TeeMsg_Action3DHint = "Muda 2D / 3D";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActive = "&Ativo";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesActiveHint = "Mostra / Esconde Série";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEditHint = "Edita Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionEdit = "&Edita...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopyHint = "Copia para Área de Transferência";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionCopy = "&Copia";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrintHint = "Visualiza impressão Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionPrint = "&Imprime...";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxesHint = "Mostra / Esconde Eixos";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionAxes = "&Eixos";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGridsHint = "Mostra / Esconde Grades";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionGrids = "&Grades";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegendHint = "Mostra / Esconde Legenda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionLegend = "&Legenda";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesEditHint = "Edita Séries";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarksHint = "Mostra / Esconde Marcas Séries";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSeriesMarks = "&Marcas";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSaveHint = "Salva Gráfico";
            TeeProCo.Units.TeeProCo.TeeMsg_ActionSave = "&Salva...";
            // The candle style captions are plain text without placeholders.
            TeeProCo.Units.TeeProCo.TeeMsg_CandleBar = "Barra";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoOpen = "Sem Abertura";
            TeeProCo.Units.TeeProCo.TeeMsg_CandleNoClose = "Sem Fechamento";
            // This repeats an assignment made earlier in the method with the same text, so the
            // value ends up unchanged.
            TeeConst.Units.TeeConst.TeeMsg_NoLines = "Sem Linhas";
            // These two follow the same Sem pattern as the candle captions above.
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
            TeeProCo.Units.TeeProCo.TeeMsg_Border = "Moldura";
            // These two are the labels for the two Smith chart quantities.
            TeeProCo.Units.TeeProCo.TeeMsg_SmithResistance = "Resistência";
            TeeProCo.Units.TeeProCo.TeeMsg_SmithReactance = "Reactância";
            TeeProCo.Units.TeeProCo.TeeMsg_Column = "Coluna";
            TeeProCo.Units.TeeProCo.TeeMsg_Separator = "Separador";
            // The value ends in a space, and FunnelWithin and FunnelBelow below begin with one.
            // These spaces are part of the stored text and must be kept when the wording is
            // edited.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSegment = "Segmento ";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelSeries = "Funil";
            // Unlike the ##0.## pattern earlier, 0.00 uses zeros, which are required digits in a
            // float format pattern, so 12.5 would show as 12.50 %.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
            // FunnelExceed has no leading space, while the next two messages begin with one.
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelExceed = "Excede cota";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelWithin = " dentro da cota";
            TeeProCo.Units.TeeProCo.TeeMsg_FunnelBelow = " ou mais abaixo da cota";
            TeeProCo.Units.TeeProCo.TeeMsg_CalendarSeries = "Calendário";
            TeeProCo.Units.TeeProCo.TeeMsg_DeltaPointSeries = "DeltaPonto";
            TeeProCo.Units.TeeProCo.TeeMsg_ImagePointSeries = "ImagePonto";
            TeeProCo.Units.TeeProCo.TeeMsg_ImageBarSeries = "ImageBarra";
            // The message names the series kind at its start, followed by a colon, and carries no
            // placeholder.
            TeeProCo.Units.TeeProCo.TeeMsg_SeriesTextFieldZero = "TextoSérie: Índice de campo deve ser maior que zero.";
            // Each export format here has an As caption and a filter with one description and one
            // mask. The accelerators are J, G, P and X, and PC&X puts it on the last letter.
            TeeConst.Units.TeeConst.TeeMsg_AsJPEG = "como &JPEG";
            TeeConst.Units.TeeConst.TeeMsg_JPEGFilter = "Arquivo JPEG (*.jpg)|*.jpg";
            TeeConst.Units.TeeConst.TeeMsg_AsGIF = "como &GIF";
            TeeConst.Units.TeeConst.TeeMsg_GIFFilter = "Arquivo GIF (*.gif)|*.gif";
            TeeConst.Units.TeeConst.TeeMsg_AsPNG = "como &PNG";
            TeeConst.Units.TeeConst.TeeMsg_PNGFilter = "Arquivo PNG (*.png)|*.png";
            TeeConst.Units.TeeConst.TeeMsg_AsPCX = "como PC&X";
            TeeConst.Units.TeeConst.TeeMsg_PCXFilter = "Arquivo PCX (*.pcx)|*.pcx";
            TeeConst.Units.TeeConst.TeeMsg_AskLanguage = "&Idioma...";
            // Most of the fields in this group hold English or unaccented wording, with no
            // placeholders.
            TeeProCo.Units.TeeProCo.TeeMsg_Origin = "Origin";
            TeeProCo.Units.TeeProCo.TeeMsg_Transparency = "Trasparency";
            TeeProCo.Units.TeeProCo.TeeMsg_Box = "Box";
            TeeProCo.Units.TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
            TeeProCo.Units.TeeProCo.TeeMsg_MildOut = "MildOut";
            TeeProCo.Units.TeeProCo.TeeMsg_PageNumber = "Numero pagina";
            TeeProCo.Units.TeeProCo.TeeMsg_DragPoint = "Drag Point";
            TeeProCo.Units.TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
            TeeProCo.Units.TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
            // y = f(x) is a formula label, so it reads the same in every language.
            TeeConst.Units.TeeConst.TeeMsg_FunctionCustom = "y = f(x)";
            // AsPDF makes P its accelerator, while AsPS carries no & and so has no accelerator
            // letter.
            TeeConst.Units.TeeConst.TeeMsg_AsPDF = "como &PDF";
            TeeConst.Units.TeeConst.TeeMsg_PDFFilter = "Ficheiros PDF (*.pdf)|*.pdf";
            TeeConst.Units.TeeConst.TeeMsg_AsPS = "como PostScript";
            TeeConst.Units.TeeConst.TeeMsg_PSFilter = "Ficheiros PostScript (*.eps)|*.eps";
            // The "\r" makes the gallery caption wrap onto two lines.
            TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea = "Área\rHorizontal";
            // SelfStack and DarkPen keep English wording.
            TeeConst.Units.TeeConst.TeeMsg_SelfStack = "Self Stacked";
            TeeConst.Units.TeeConst.TeeMsg_DarkPen = "Dark Border";
            TeeConst.Units.TeeConst.TeeMsg_SelectFolder = "Seleccione a pasta da base de dados";
            // The colon and the & are both part of each caption, and A and C are the accelerators.
            TeeConst.Units.TeeConst.TeeMsg_BDEAlias = "&Alias:";
            TeeConst.Units.TeeConst.TeeMsg_ADOConnection = "&Conexão:";
        }
        
        /// <summary>
        /// Creates the Portuguese lookup list of editor captions on first use. It does not install
        /// that list as the active language; TeeSetPortuguese does that.
        /// </summary>
        public static void TeeCreatePortuguese() {
            // The list is built only once. Later calls, including every TeeSetPortuguese, reuse
            // the existing instance until Finalization sets the field back to null.
            if ((TeePortugueseLanguage == null)) {
                // The new list is stored in the field at once, and the next statement fills it
                // through that field. This class owns the list: Finalization frees it, and
                // TeeSetPortuguese only shares the reference.
                TeePortugueseLanguage = new TStringList();
                // Setting Text splits the block at line breaks into one entry per line, each a
                // "KEY=translation" pair with an upper-case English key. Some keys appear more
                // than once with different texts, so which one a lookup returns depends on how the
                // consumer of TeeLanguage searches the list. Keep the "=" as the only separator on
                // each line, since translations may themselves contain ":" or "%".
                TeePortugueseLanguage.Text = @"GRADIENT EDITOR=Editor Gradiente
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
HORIZ. SIZE=Tam Horiz.
VERT. SIZE=Tam Vert.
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
BORDER=Moldura
INVERTED=Invertido
COLOR EACH=Cores Todas
ORIGIN=Origem
USE ORIGIN=Usa Origem
WIDTH=Largura
HEIGHT=Altura
AXIS=Eixo
LENGTH=Comprimento
SCROLL=Rolar
BOTH=Ambos
AXIS INCREMENT=Incremento do Eixo
INCREMENT=Incremento
STANDARD=Padrão
CUSTOM=Personaliz.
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
THREE DAYS=Tres Dias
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
JOIN=Join
DARK BAR 3D SIDES=Lados 3D Barra Escuros
BAR SIDE MARGINS=Margens Laterais Barra
AUTO MARK POSITION=Marca Posição Auto
DATASET=Dataset
APPLY=Aplica
SOURCE=Fonte
MONOCHROME=Monocromatico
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
PATTERN COLOR EDITOR=Editor de Padrão de Cores
DAYS=Dias
WEEKDAYS=Dias da Semana
TODAY=Hoje
SUNDAY=Domingo
TRAILING=Faltando
MONTHS=Meses
LINES=Linha
SHOW WEEKDAYS=Mostra Dias Semana
UPPERCASE=Caixa Alta
TRAILING DAYS=Dias Faltando
SHOW TODAY=Mostra Hoje
SHOW MONTHS=Mostra Meses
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
SERIES=Série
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
PRINTER=Impress.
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
TEECHART PRINT PREVIEW=Visualização de Impressão do TeeChart
INTER-CHAR SPACING=Espaço Inter-caracter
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
CENTER=Centraliza
RIGHT=Direita
ROUND RECTANGLE=Retângulo Arredondado
ALIGNMENT=Alinhamento
TOP=Topo
BOTTOM=Baixo
RIGHT=:Direita
UNITS=Unidades
PIXELS=Pixels
AXIS ORIGIN=Origem Eixo
ROTATION=Rotação
CIRCLED=Circular
3 DIMENSIONS=3 Dimensões
RADIUS=Raio
ANGLE INCREMENT=Incremento Ângulo
RADIUS INCREMENT=Incremento Raio
CLOSE CIRCLE=Fecha Círulo
PEN=Caneta
LABELS=Rótulos
ROTATED=Girado
CLOCKWISE=Horário
INSIDE=Dentro
ROMAN=Romanos
HOURS=Horas
MINUTES=Minutos
SECONDS=Segundos
START VALUE:=Valor Inicial:
END VALUE=Valor Final
TRANSPARENCY=Transparência
DRAW BEHIND=Desenha Atrás
COLOR MODE=Modo Cores
STEPS=Degraus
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
VALUE=Valor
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
CLICKABLE=Clicavel
AVAILABLE=Disponível
SELECTED:=Selecinado:
DATASOURCE=DataSource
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
WEEKDAY=Dia Semana
MONTH=Mês
QUARTER=Trimestre
YEAR=Ano
HOLE %:=Buraco %:
RESET POSITIONS=Reinicializa posições
MOUSE BUTTON=Botão Mouse
LEFT=Esquerdo
RIGHT=Direito
ENABLE DRAWING=Habilita desenho
ENABLE SELECT=Habilita Seleção
ENHANCED=Avançado
ERROR WIDTH=Larg. Erro
WIDTH UNITS=Unids Larg.
PERCENT=Percent.
LEFT AND RIGHT=Esquerda e Direita
TOP AND BOTTOM=Cima e Baixo
BORDER EDITOR=Editor Molduras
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
ALLOW RESIZE=Permite Redimensionar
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
SIZE=Tamanho
STYLE=Estílo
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
CENTERED=Centrado
COUNT=Conta
POSITION %=% Posição
START %=% Início
END %=% Final
OTHER SIDE=Outro lado
AXES=Eixos
BEHIND=Atrás
CLIP POINTS=Corta Pontos
PRINT PREVIEW=Vis. Impressão
SCROLL=Rolagem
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
INTER-CHAR SPACING=Espaço Inter-caracter
BEVEL=Moldura
FRAME=Moldura
ROUND FRAME=Moldura Redonda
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
PERCENT=Percentual
X AND VALUE=X e Valor
X AND PERCENT=X e Percentual
CHECK BOXES=Caixas checagem
DIVIDING LINES=Linhas Divisoras
FONT SERIES COLOR=Cor Fonte Séries
POSITION OFFSET %=Desl % Posição
MARGIN=Margem
RESIZE CHART=Redim.Gráfico
CUSTOM=Pers.
WIDTH UNITS=Unid.Larg.
CONTINUOUS=Contínuo
POINTS PER PAGE=Pontos por Página
SCALE LAST PAGE=Escala Últ Página
CURRENT PAGE LEGEND=Legenda pág Atual
PANEL EDITOR=Editor de Painel
BACKGROUND=Fundo
BORDERS=Molduras
COLOR=Cor Painel
BACK IMAGE=Imagem Fundo
STRETCH=Ajusta
TILE=Lado a Lado
BEVEL INNER=Moldura Interna
NONE=Nenhuma
LOWERED=Rebaixada
RAISED=Elevada
BEVEL OUTER=Moldura Externa
MARKS=Marcas
DATA SOURCE=Data Source
SORT=Class
CURSOR=Cursor
SHOW IN LEGEND=Mostra na Legenda
FORMATS=Formatos
VALUES=Valores
PERCENTS=Percents.
HORIZONTAL AXIS=Eixo Horizontal
DATETIME=DataHora
VERTICAL AXIS=Eixo Vertical
LEFT AND RIGHT=Direita e Esquerda
ASCENDING=Ascendente
DESCENDING=Descendente
DRAW EVERY=Desenha cada
CLIPPED=Cortado
ARROWS=Setas
LENGTH=Compr.
MULTI LINE=Multi linhas
ALL SERIES VISIBLE=Todas Séries Visíveis
PERCENT=Porcent.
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
DELETE=Exclui
PERSISTENT=Persistente
INTER-CHAR SPACING=Espaço Inter-caracter
ADJUST FRAME=Ajusta Moldura
LEFT=Esq.
CENTER=Centr.
RIGHT=Dir.
CUSTOM=Personalizado
SUBTITLE=SubTítulo
SUBFOOT=Rodapé
FOOT=SubRodapé
VISIBLE WALLS=Paredes Visíveis
BACK=Atrás
DIF. LIMIT=Limite Dif.
LINES=Linhas.
ABOVE=Acima
WITHIN=Dentro
BELOW=Abaixo
CONNECTING LINES=Conectando Linhas
LINES=Linhas
BROWSE=Visualiza
TILED=Lado a Lado
INFLATE MARGINS=Infla Margens
SQUARE=Quadrado
DOWN TRIANGLE=Triângulo Inv.
SMALL DOT=Ponto Pequeno
DEFAULT=Default
GLOBAL=Global
SHAPES=Formas
BRUSH=Broxa
DELAY=Atraso
MSEC.=msec.
MOUSE ACTION=Ação Mouse
MOVE=Move
CLICK=Clica
SIZE=Tam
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
SERIES DATASOURCE TEXT EDITOR=Editor de Texto DataSource Série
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
MULTIPLE BAR=Múltiplas Barras
SIDE=Lados
SIDE ALL=Todos Lados
DRAWING MODE=Modo Desenho
WIREFRAME=Arame
DOTFRAME=Pontos
SMOOTH PALETTE=Paleta Suave
SIDE BRUSH=Broxa Lateral
ABOUT TEECHART PRO V7.0=Sobre TeeChart Pro v7.0
ALL RIGHTS RESERVED.=Todos Direitos Reservados.
VISIT OUR WEB SITE !=Visite nossa página !
TEECHART WIZARD=TeeChart Wizard
SELECT A CHART STYLE=Escolha um estilo de Gráfico
DATABASE CHART=Gráfico Banco de Dados
NON DATABASE CHART=Gráfico Sem Banco de Dadps
SELECT A DATABASE TABLE=Selecione uma Tabela
ALIAS=Alias
TABLE=Tabela
SOURCE=Source
BORLAND DATABASE ENGINE=Borland Database Engine
MICROSOFT ADO=Microsoft ADO
SELECT THE DESIRED FIELDS TO CHART=Escolha os campos para Gráfico
SELECT A TEXT LABELS FIELD=Texto para rótulos de Campo
CHOOSE THE DESIRED CHART TYPE=Tipo de gráfico desejado
2D=2D
CHART PREVIEW=Visualização Gráfico
SHOW LEGEND=Mostra Legenda
SHOW MARKS=Mostra Marcas
COLOR EACH=Color each
< BACK=< Anterior
SELECT A CHART STYLE=Escolha um estilo de Gráfico
DATABASE CHART=Gráfico Banco de Dados
NON DATABASE CHART=Gráfico Sem Banco de Dadps
SELECT A DATABASE TABLE=Selecione uma Tabela
BORLAND DATABASE ENGINE=Borland Database Engine
SELECT THE DESIRED FIELDS TO CHART=Escolha os campos para Gráfico
SELECT A TEXT LABELS FIELD=Texto para rótulos de Campo
CHOOSE THE DESIRED CHART TYPE=Tipo de gráfico desejado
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
INCLUDE SERIES DATA=Inclui dados de Séries
INTER-CHAR SPACING=Espaço Inter-caracter
INTER-CHAR SPACING=Espaço Inter-caracter
FUNCTIONS=Funções
ADX=ADX
AVERAGE=Média
BOLLINGER=Bollinger
COPY=Copia
DIVIDE=Divide
EXP. AVERAGE=Média Exp.
EXP.MOV.AVRG.=Média Móvel Exp.
HIGH=Maior
LOW=Menor
MACD=MACD
MOMENTUM=Momento
MOMENTUM DIV=Div.Momento
MOVING AVRG.=Média Móvel
MULTIPLY=Multiplica
R.S.I.=R.S.I.
ROOT MEAN SQ.=Raiz Quad.Média
STD.DEVIATION=Desvio Pad.
STOCHASTIC=Estocástico
SUBTRACT=Subtrai
SOURCE SERIES=Série Fonte
TEECHART GALLERY=TeeChart Galeria
DITHER=Dither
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
MONOCHROME=Monocromo
GRAY SCALE=Escala Cinza
NETSCAPE=Netscape
QUANTIZE=Quantiza
QUANTIZE 256=Quantiza 256
% QUALITY=% Qualid
PERFORMANCE=Performance
QUALITY=Qualid
SPEED=Velocid
COMPRESSION LEVEL=Nível Compressão
CHART TOOLS GALLERY=Galeria Ferramentas Gráfico
ANNOTATION=Annotation
AXIS ARROWS=Setas Eixo
COLOR BAND=Faixa Cores
COLOR LINE=Linha Colorida
CURSOR=Cursor
DRAG MARKS=Marcas Arraste
DRAW LINE=Desenha Linha
IMAGE=Imagem
MARK TIPS=Marcas Dicas
NEAREST POINT=Ponto Próximo
ROTATE=Gira
CHART TOOLS GALLERY=Galeria Ferramentas Gráfico
COLOR EACH=Col.Tudo
";
            }
        }
        
        /// <summary>
        /// Switches the library to Portuguese. It builds or reuses the lookup list, installs it as
        /// TeeLanguage, reloads the message constants and sets the two language flags.
        /// </summary>
        public static void TeeSetPortuguese() {
            // The list must exist before the next line reads the field. Otherwise TeeLanguage
            // would be given null the first time this runs.
            TeePortuguese.TeeCreatePortuguese();
            // TeeLanguage gets the same list instance, not a copy. Once Finalization frees this
            // list, TeeLanguage still refers to the freed object unless another language is set.
            TeeConst.Units.TeeConst.TeeLanguage = TeePortuguese.TeePortugueseLanguage;
            // The message constants are reassigned on every call, so calling this again restores
            // the Portuguese texts after another pack has overwritten them.
            TeePortugueseConstants();
            // Both flags are set on every call, so they also replace whatever values a previously
            // selected language left behind.
            TeeConst.Units.TeeConst.TeeLanguageHotKeyAtEnd = false;
            // Nothing in this class reads either flag. Their effect comes from the code that reads
            // TeeConst after the switch.
            TeeConst.Units.TeeConst.TeeLanguageCanUpper = true;
        }
        
        /// <summary>
        /// Runs at shutdown through the handler registered in the static constructor. The field is
        /// null afterwards, so calling it twice frees nothing the second time.
        /// </summary>
        public static void Finalization() {
            // FreeAndNil takes its argument by reference as an object, so the typed field is
            // copied into an object local, freed through that local, and then copied back.
            object languageList = TeePortuguese.TeePortugueseLanguage;
            // The local is the only reference FreeAndNil receives. TeeConst.TeeLanguage is not
            // changed by this method.
            SysUtils.FreeAndNil(ref languageList);
            // After FreeAndNil the local holds null, so this puts null back in the field. A later
            // TeeCreatePortuguese call then sees null and builds a fresh list instead of reusing a
            // freed one.
            TeePortuguese.TeePortugueseLanguage = languageList as TStringList;
        }
        
        /// <summary>
        /// The runtime runs this once, before the first use of any static member of the class. The
        /// first call to TeeSetPortuguese therefore triggers the unit setup and the finalizer
        /// registration below.
        /// </summary>
        static TeePortuguese() {
            // A type's class constructor runs at most once, so asking for it again from inside its
            // own body does not run this body a second time.
            RuntimeHelpers.RunClassConstructor(typeof(TeePortuguese).TypeHandle);
            // The list starts out empty, so the first TeeCreatePortuguese call always builds it.
            TeePortugueseLanguage = null;
            // Forces the static setup of the units this class depends on to run before anything
            // here uses them. TeeConst and TeeProCo hold the fields that TeePortugueseConstants
            // writes.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TeeProCo.Units.TeeProCo).TypeHandle);
            // Hands the Finalization method to __na72c6c8fc57917a5275fac75 as a _FinalizeHandler,
            // in the same way each unit's finalization is passed.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(TeePortuguese.Finalization));
            // Initialization has an empty body, so this call changes no state.
            Initialization();
        }
        
        /// <summary>
        /// The static constructor calls this after Finalization is registered. Because the body is
        /// empty, loading the class does not switch the language: a caller must invoke
        /// TeeSetPortuguese for the Portuguese texts to take effect.
        /// </summary>
        public static void Initialization() {
        }
    }
}

/*
 * Supplies French text for a charting library's dialogs, messages and editors. The static
 * constructor clears the shared lookup list and hands Finalization to the runtime as a shutdown
 * handler. On its first call, TeeCreateFrench fills a TStringList that maps upper-case English
 * labels to French. It then points TeeConst.TeeLanguage at that list and overwrites the message
 * fields of TeeConst and TeeProCo through TeeFrenchConstants. TeeSetFrench runs that same path and
 * also sets the hot-key and upper-case flags, and Finalization frees the list and leaves the field
 * null so that a later call can build it again.
 */
namespace TeeFrench.Units {
	using sys = Borland.Delphi.Units.System;
	
	using Classes = Borland.Vcl.Units.Classes;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using TeeConst = TeeConst.Units.TeeConst;
	using TeeProCo = TeeProCo.Units.TeeProCo;
	using System.Drawing;
	using Borland.Vcl;
	using Borland.Delphi;public sealed class TeeFrench {
		/// <summary>
		/// The static constructor hands Finalization to the runtime as a _FinalizeHandler before
		/// calling an, so the shared list is released at shutdown.
		/// </summary>
		static TeeFrench() {
			// The list starts as null so TeeCreateFrench builds it on first use and reuses it
			// afterwards.
			TeeFrenchLanguage = null;

			// The handler wraps the static Finalization method, so it needs no instance.
			// Finalization only touches TeeFrenchLanguage, which may still be null at shutdown if
			// neither TeeCreateFrench nor TeeSetFrench was ever called.
			sys.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			// Initialization has an empty body, so after this call TeeFrenchLanguage is still null
			// and no French text is active until TeeCreateFrench or TeeSetFrench runs.
			Initialization();
		}
		/// <summary>
		/// This is the shared French lookup table, owned by this class. TeeCreateFrench creates it
		/// once, TeeConst.TeeLanguage points at it, and Finalization frees it and resets the field
		/// to null.
		/// </summary>
		public static TStringList TeeFrenchLanguage;
		// ******************************************* 
		// Build French ("Français") translator
		internal static void TeeFrenchConstants() {
			// The © sign and the accented letters in these strings are literal characters, so the
			// source must stay in an encoding that keeps them intact, or the shown text changes.
			TeeConst.TeeMsg_Copyright = "© 1995-2009 par Paul Lemaire";
			// The following messages are validation texts whose limits, such as "> 0", "> 0%", ">=
			// 0" and ">= 2", are written into the French words themselves. If a checked bound
			// changes, the matching text here has to be edited by hand.
			TeeConst.TeeMsg_LegendFirstValue = "La première valeur de la légende doit être > 0";
			TeeConst.TeeMsg_LegendColorWidth = "La dernière largeur de la couleur de la légende doit être > 0%";
			TeeConst.TeeMsg_SeriesSetDataSource = "Pas de graphique pour valider la source de données";
			// The single %s takes the offending source, e.g. an argument "Table1" gives "Source de
			// données invalide: Table1".
			TeeConst.TeeMsg_SeriesInvDataSource = "Source de données invalide: %s";
			TeeConst.TeeMsg_FillSample = "Valeurs de remplissage doivent être > 0";
			TeeConst.TeeMsg_AxisLogDateTime = "Axe Date/Heure ne peut pas être logarithmique";
			TeeConst.TeeMsg_AxisLogNotPositive = "Les valeurs Min et Max de l'axe logarithmique doivent être >= 0";
			TeeConst.TeeMsg_AxisLabelSep = "La séparation d'étiquettes % doit être plus grand que 0";
			TeeConst.TeeMsg_AxisIncrementNeg = "L'incrémentation de la graduation de l'axe doit être >= 0";
			TeeConst.TeeMsg_AxisMinMax = "La valeur Minimum de l'axe doit être <= Maximum";
			TeeConst.TeeMsg_AxisMaxMin = "La valeur Maximum de l'axe doit être >= Minimum";
			TeeConst.TeeMsg_AxisLogBase = "La base Logarithmique de l'axe doit être >= 2";
			TeeConst.TeeMsg_MaxPointsPerPage = "MaxPointsPerPage doit être >= 0";
			// The two %d placeholders take the lower and upper bounds in order, e.g. 0 and 100
			// give "entre 0 et 100".
			TeeConst.TeeMsg_3dPercent = "Le pourcentage de l'effet 3D doit être entre %d et %d";
			TeeConst.TeeMsg_CircularSeries = "Les Séries à références ciruclaires ne sont pas autorisées";
			TeeConst.TeeMsg_WarningHiColor = "16k couleur ou plus sont nécessaires pour avoir un meilleur rendu";
			// The first %s is the value and the second is the total, e.g. "25 de 200".
			TeeConst.TeeMsg_DefaultPercentOf = "%s de %s";
			// Same as TeeMsg_DefaultPercentOf, but "\r" puts "de %s" on a second line.
			TeeConst.TeeMsg_DefaultPercentOf2 = "%s\rde %s";
			// This is a number format pattern, not a message. With "##0.##", a value of 12.5 shows
			// as "12.5 %" and a value of 0 shows as "0 %".
			TeeConst.TeeMsg_DefPercentFormat = "##0.## %";
			// This is also a number format pattern: "," groups thousands and up to three decimals
			// are kept, so 1234.5 shows as "1,234.5".
			TeeConst.TeeMsg_DefValueFormat = "#,##0.###";
			// The quoted "x10" is literal text in the pattern and E+0 gives the exponent, so 1500
			// shows as "1.5 x10 E+3".
			TeeConst.TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
			TeeConst.TeeMsg_AxisTitle = "Titre de l'axe";
			TeeConst.TeeMsg_AxisLabels = "Etiquettes de l'axe";
			// The 0 and 60 are literal text, not placeholders, so this message keeps saying "entre
			// 0 et 60" whatever range is actually checked.
			TeeConst.TeeMsg_RefreshInterval = "L'intervalle de rafraîchissement doit être entre 0 et 60";
			TeeConst.TeeMsg_SeriesParentNoSelf = "Série actuelle ne peut être moi-même!";
			// The Gallery names are captions for chart types. TeeMsg_GalleryHorizLine and
			// TeeMsg_HorizLine further down carry the same text but are separate fields, so
			// editing one leaves the other as it was.
			TeeConst.TeeMsg_GalleryLine = "Ligne";
			TeeConst.TeeMsg_GalleryPoint = "Point";
			TeeConst.TeeMsg_GalleryArea = "Aire";
			TeeConst.TeeMsg_GalleryBar = "Barre";
			TeeConst.TeeMsg_GalleryHorizBar = "Barre Horiz.";
			TeeConst.TeeMsg_Stack = "Pile";
			// "Camembert" is also given to TeeMsg_ValuesPie below, and the two fields are set
			// independently of each other.
			TeeConst.TeeMsg_GalleryPie = "Camembert";
			TeeConst.TeeMsg_GalleryCircled = "Encerclé";
			TeeConst.TeeMsg_GalleryFastLine = "Ligne rapide";
			TeeConst.TeeMsg_GalleryHorizLine = "Ligne Horiz.";
			// The eight pie samples here and the ten Gantt samples below are sample category
			// names. Several Gantt samples, e.g. "Debugging" and "Banking", stay as English words.
			TeeConst.TeeMsg_PieSample1 = "Voitures";
			TeeConst.TeeMsg_PieSample2 = "Téléphones";
			TeeConst.TeeMsg_PieSample3 = "Tableaux";
			TeeConst.TeeMsg_PieSample4 = "Ecrans";
			TeeConst.TeeMsg_PieSample5 = "Lampes";
			TeeConst.TeeMsg_PieSample6 = "Claviers";
			TeeConst.TeeMsg_PieSample7 = "Vélos";
			TeeConst.TeeMsg_PieSample8 = "Chaises";
			// This value is a font family name handed on as it stands, not translated text, so it
			// has to match the exact name of a font rather than a French word.
			TeeConst.TeeMsg_GalleryLogoFont = "Courier New";
			// The %s takes one name, e.g. "Series1" gives "Editer Series1".
			TeeConst.TeeMsg_Editing = "Editer %s";
			TeeConst.TeeMsg_GalleryStandard = "Standard";
			TeeConst.TeeMsg_GalleryExtended = "Etendues";
			TeeConst.TeeMsg_GalleryFunctions = "Fonctions";
			// "&" marks the hot-key letter of the menu caption, here D, and is not displayed.
			TeeConst.TeeMsg_EditChart = "E&diter Graphique...";
			// The "&" before "P" makes P the hot key. Any hot-key letter has to occur in the
			// caption, and a literal ampersand would have to be written as "&&".
			TeeConst.TeeMsg_PrintPreview = "&Prévisualiser...";
			TeeConst.TeeMsg_ExportChart = "E&xporter Graphique...";
			TeeConst.TeeMsg_CustomAxes = "Axes personnalisés...";
			// The two %s placeholders are filled in order: the first goes before the first colon,
			// and the second goes after "invalide:".
			TeeConst.TeeMsg_InvalidEditorClass = "%s: Editeur de classes invalide: %s";
			TeeConst.TeeMsg_MissingEditorClass = "%s: n'a pas d'éditeur";
			TeeConst.TeeMsg_GalleryArrow = "Flèche";
			// These are wizard button captions: "&Fin" and "&Suivant >" put the hot keys on F and
			// S.
			TeeConst.TeeMsg_ExpFinish = "&Fin";
			TeeConst.TeeMsg_ExpNext = "&Suivant >";
			TeeConst.TeeMsg_GalleryGantt = "Gantt";
			TeeConst.TeeMsg_GanttSample1 = "Design";
			TeeConst.TeeMsg_GanttSample2 = "Prototypage";
			TeeConst.TeeMsg_GanttSample3 = "Développement";
			TeeConst.TeeMsg_GanttSample4 = "Ventes";
			TeeConst.TeeMsg_GanttSample5 = "Marketing";
			TeeConst.TeeMsg_GanttSample6 = "Test";
			TeeConst.TeeMsg_GanttSample7 = "Manufac.";
			TeeConst.TeeMsg_GanttSample8 = "Debugging";
			TeeConst.TeeMsg_GanttSample9 = "Nouvelle Version";
			TeeConst.TeeMsg_GanttSample10 = "Banking";
			// The caption and the prompt of the series-rename dialog are set as a pair, and the
			// prompt ends with a colon.
			TeeConst.TeeMsg_ChangeSeriesTitle = "Changer le titre de la Série";
			TeeConst.TeeMsg_NewSeriesTitle = "Nouveau titre de Série:";
			TeeConst.TeeMsg_DateTime = "Date/Heure";
			TeeConst.TeeMsg_TopAxis = "Axe du haut";
			TeeConst.TeeMsg_BottomAxis = "Axe du bas";
			TeeConst.TeeMsg_LeftAxis = "Axe de gauche";
			TeeConst.TeeMsg_RightAxis = "Axe de droite";
			// The %s is the name of the item to delete, e.g. "Series1" gives "Effacer Series1 ?".
			// The space before "?" follows French punctuation.
			TeeConst.TeeMsg_SureToDelete = "Effacer %s ?";
			// In "For&mat" the hot key is m, which sits in the middle of the word.
			// TeeMsg_ValuesFormat uses the same letter.
			TeeConst.TeeMsg_DateTimeFormat = "For&mat Date/Heure:";
			TeeConst.TeeMsg_Default = "Défaut";
			TeeConst.TeeMsg_ValuesFormat = "For&mat des valeurs:";
			TeeConst.TeeMsg_Maximum = "Maximum";
			TeeConst.TeeMsg_Minimum = "Minimum";
			// The %s is inserted inside the phrase, so the argument ends up between
			// "Incrémentation" and "désirée" rather than at the end.
			TeeConst.TeeMsg_DesiredIncrement = "Incrémentation %s désirée";
			// The %s carries the reason text and is placed after "Raison:".
			TeeConst.TeeMsg_IncorrectMaxMinValue = "Valeur incorrecte. Raison: %s";
			// The square brackets are literal text that shows the expected input layout: a number
			// of days, then a time as hh:nn:ss.
			TeeConst.TeeMsg_EnterDateTime = "Entrer [Numbre de jours] [hh:nn:ss]";
			TeeConst.TeeMsg_SureToApply = "Appliquer les modifications ?";
			TeeConst.TeeMsg_SelectedSeries = "(Séries Sélectionnées)";
			// The "&R" puts the hot key on the first letter of "Rafraîchir".
			TeeConst.TeeMsg_RefreshData = "&Rafraîchir les données";
			// Font size and editor size are stored as strings, so they must stay numeric text for
			// whatever parses them.
			TeeConst.TeeMsg_DefaultFontSize = "8";
			TeeConst.TeeMsg_DefaultEditorSize = "464";
			// Function names are the captions of calculation functions. TeeMsg_FunctionNone reads
			// "Copier", the same word as TeeCommanMsg_Copy, but the two are distinct fields.
			TeeConst.TeeMsg_FunctionAdd = "Additionner";
			TeeConst.TeeMsg_FunctionSubtract = "Soustraire";
			TeeConst.TeeMsg_FunctionMultiply = "Multiplier";
			TeeConst.TeeMsg_FunctionDivide = "Diviser";
			TeeConst.TeeMsg_FunctionHigh = "Haut";
			TeeConst.TeeMsg_FunctionLow = "Bas";
			TeeConst.TeeMsg_FunctionAverage = "Moyenne";
			TeeConst.TeeMsg_GalleryShape = "Forme";
			TeeConst.TeeMsg_GalleryBubble = "Bulle";
			TeeConst.TeeMsg_FunctionNone = "Copier";
			TeeConst.TeeMsg_None = "(aucun)";
			TeeConst.TeeMsg_PrivateDeclarations = "{ Déclarations Privées }";
			TeeConst.TeeMsg_PublicDeclarations = "{ Déclarations Publiques}";
			// This is another font family name, like TeeMsg_GalleryLogoFont, so it must name an
			// existing font, not a translation.
			TeeConst.TeeMsg_DefaultFontName = "Arial";
			TeeConst.TeeMsg_CheckPointerSize = "La taille du pointeur doit être supérieure à zéro";
			// In "A pro&pos" the hot key is p, the first letter of "pos" inside the word.
			TeeConst.TeeMsg_About = "A pro&pos de l'Editeur Graphique...";
			TeeConst.TeeMsg_DataSet = "Dataset";
			// The "&D" on both the Dataset and the DataSource captions gives these two labels the
			// same hot-key letter.
			TeeConst.TeeMsg_AskDataSet = "&Dataset:";
			TeeConst.TeeMsg_SingleRecord = "Enregistrement unique";
			TeeConst.TeeMsg_AskDataSource = "&DataSource:";
			TeeConst.TeeMsg_Summary = "Résumé";
			TeeConst.TeeMsg_FunctionPeriod = "La Fonction Période doit être >= 0";
			TeeConst.TeeMsg_TeeChartWizard = "Assistant Editeur Graphique";
			// "Efface&r" and "Pa&rcourir..." both take r as their hot key.
			TeeConst.TeeMsg_ClearImage = "Efface&r";
			TeeConst.TeeMsg_BrowseImage = "Pa&rcourir...";
			TeeConst.TeeMsg_WizardSureToClose = "Etes-vous sûr de vouloir fermer l'Assistant Editeur Graphique ?";
			TeeConst.TeeMsg_FieldNotFound = "Le champ %s n'existe pas";
			TeeConst.TeeMsg_DepthAxis = "Axe de profondeur";
			TeeConst.TeeMsg_PieOther = "Autre";
			// The shape samples "abc" and "123" are not translated text; they are set here so that
			// the fields hold them while French is active.
			TeeConst.TeeMsg_ShapeGallery1 = "abc";
			TeeConst.TeeMsg_ShapeGallery2 = "123";
			TeeConst.TeeMsg_ValuesX = "X";
			TeeConst.TeeMsg_ValuesY = "Y";
			// The pie and bar value-list names reuse the gallery texts "Camembert" and "Barre" in
			// separate fields.
			TeeConst.TeeMsg_ValuesPie = "Camembert";
			TeeConst.TeeMsg_ValuesBar = "Barre";
			TeeConst.TeeMsg_ValuesAngle = "Angle";
			// These are the value-list names for Gantt series: start, end and next task.
			TeeConst.TeeMsg_ValuesGanttStart = "Début";
			TeeConst.TeeMsg_ValuesGanttEnd = "Fin";
			TeeConst.TeeMsg_ValuesGanttNextTask = "Nouvelle tâche";
			TeeConst.TeeMsg_ValuesBubbleRadius = "Rayon";
			// "FinX" and "FinY" are built from "Fin" plus the axis letter, matching the arrow end
			// values they name.
			TeeConst.TeeMsg_ValuesArrowEndX = "FinX";
			TeeConst.TeeMsg_ValuesArrowEndY = "FinY";
			TeeConst.TeeMsg_Legend = "Légende";
			TeeConst.TeeMsg_Title = "Titre";
			TeeConst.TeeMsg_Foot = "Pied";
			TeeConst.TeeMsg_Period = "Période";
			// This field lives on TeeProCo, not TeeConst. It is assigned again further down with a
			// different text, and since the statements run in order, the later value is the one
			// that stays.
			TeeProCo.TeeMsg_PeriodRange = "Plage de Période";
			TeeConst.TeeMsg_CalcPeriod = "Calculer %s à chaque:";
			TeeConst.TeeMsg_SmallDotsPen = "Pointillés";
			// TeeMsg_TeeExtension is read at the moment this runs and concatenated in. If the
			// extension changes later, these three messages are not updated until
			// TeeFrenchConstants runs again.
			TeeConst.TeeMsg_InvalidTeeFile = "Graphique invalide dans le fichier *." + (TeeConst.TeeMsg_TeeExtension);
			TeeConst.TeeMsg_WrongTeeFileFormat = "Mauvais format de fichier *." + (TeeConst.TeeMsg_TeeExtension);
			TeeConst.TeeMsg_EmptyTeeFile = "Fichier *." + (TeeConst.TeeMsg_TeeExtension) + " vide";
			// Names and descriptions come in pairs, one pair for each category: axes, walls,
			// titles and 3D.
			TeeConst.TeeMsg_ChartAxesCategoryName = "Axes du Graphique";
			TeeConst.TeeMsg_ChartAxesCategoryDesc = "Propriétés et événements des Axes du Graphique";
			TeeConst.TeeMsg_ChartWallsCategoryName = "Parois du Graphique";
			TeeConst.TeeMsg_ChartWallsCategoryDesc = "Propriétés et événements des Parois du Graphique";
			TeeConst.TeeMsg_ChartTitlesCategoryName = "Titres du Graphique";
			TeeConst.TeeMsg_ChartTitlesCategoryDesc = "Propriétés et événements des Titres du Graphique";
			TeeConst.TeeMsg_Chart3DCategoryName = "Graphique 3D";
			TeeConst.TeeMsg_Chart3DCategoryDesc = "Propriétés et événements du Graphique 3D";
			TeeConst.TeeMsg_CustomAxesEditor = "Personnaliser";
			TeeConst.TeeMsg_Series = "Séries";
			TeeConst.TeeMsg_SeriesList = "Séries...";
			// The first %d is the current page and the second is the page count, e.g. 2 and 5 give
			// "Page 2 de 5".
			TeeConst.TeeMsg_PageOfPages = "Page %d de %d";
			// The %d is the byte count, e.g. 2048 gives "2048 bytes"; the unit word stays English.
			TeeConst.TeeMsg_FileSize = "%d bytes";
			// These are navigation captions for moving through records: first, prior, next and
			// last, followed by insert, delete, edit, post and cancel.
			TeeConst.TeeMsg_First = "Premier";
			TeeConst.TeeMsg_Prior = "Précédent";
			TeeConst.TeeMsg_Next = "Suivant";
			TeeConst.TeeMsg_Last = "Dernier";
			TeeConst.TeeMsg_Insert = "Insérer";
			TeeConst.TeeMsg_Delete = "Supprimer";
			// Unlike its neighbours, this one is a TeeProCo field, and TeeProCo.TeeMsg_Edit is
			// assigned the same text again later in this method.
			TeeProCo.TeeMsg_Edit = "Editer";
			TeeConst.TeeMsg_Post = "Valider";
			TeeConst.TeeMsg_Cancel = "Annuler";
			TeeConst.TeeMsg_All = "(tous)";
			TeeConst.TeeMsg_Index = "Index";
			TeeConst.TeeMsg_Text = "Texte";
			// The export captions come in pairs: an "As" caption with a hot key, and a filter
			// string for the file dialog.
			TeeConst.TeeMsg_AsBMP = "comme &Bitmap";
			// Filter strings alternate between a description and a pattern, separated by "|". So
			// "Bitmaps (*.bmp)|*.bmp" is one entry: the part before "|" is shown, and the part
			// after it selects the files.
			TeeConst.TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
			TeeConst.TeeMsg_AsEMF = "comme &Metafile";
			// This filter holds two entries in four "|"-separated parts: enhanced metafiles
			// (*.emf) first, then plain metafiles (*.wmf).
			TeeConst.TeeMsg_EMFFilter = "Metafiles Avancés(*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
			TeeConst.TeeMsg_ExportPanelNotSet = "Les propriétés du panneau n'ont pas le format d'exportation";
			TeeConst.TeeMsg_Normal = "Normal";
			TeeConst.TeeMsg_NoBorder = "Pas de bordure";
			TeeConst.TeeMsg_Dotted = "Pointillé";
			TeeConst.TeeMsg_Colors = "Couleurs";
			TeeConst.TeeMsg_Filled = "Rempli";
			TeeConst.TeeMsg_Marks = "Marques";
			TeeConst.TeeMsg_Stairs = "Escaliers";
			TeeConst.TeeMsg_Points = "Points";
			TeeConst.TeeMsg_Height = "Hauteur";
			TeeConst.TeeMsg_Hollow = "Creux";
			TeeConst.TeeMsg_Point2D = "Point 2D";
			TeeConst.TeeMsg_Triangle = "Triangle";
			TeeConst.TeeMsg_Star = "Etoile";
			TeeConst.TeeMsg_Circle = "Cercle";
			TeeConst.TeeMsg_DownTri = "Tri. Inversé";
			TeeConst.TeeMsg_Cross = "Croix";
			TeeConst.TeeMsg_Diamond = "Diamant";
			TeeConst.TeeMsg_NoLines = "Pas de Lignes";
			TeeConst.TeeMsg_Stack100 = "Empilés 100%";
			TeeConst.TeeMsg_Pyramid = "Pyramide";
			TeeConst.TeeMsg_Ellipse = "Ellipse";
			TeeConst.TeeMsg_InvPyramid = "Pyramide Inv.";
			TeeConst.TeeMsg_Sides = "Côtés";
			TeeConst.TeeMsg_SideAll = "Tous les côtés";
			TeeConst.TeeMsg_Patterns = "Motifs";
			TeeConst.TeeMsg_Exploded = "Explosés";
			TeeConst.TeeMsg_Shadow = "Ombre";
			TeeConst.TeeMsg_SemiPie = "Demi-Camembert";
			TeeConst.TeeMsg_Rectangle = "Rectangle";
			TeeConst.TeeMsg_VertLine = "Ligne Vert.";
			TeeConst.TeeMsg_HorizLine = "Ligne Horiz.";
			TeeConst.TeeMsg_Line = "Ligne";
			TeeConst.TeeMsg_Cube = "Cube";
			TeeConst.TeeMsg_DiagCross = "Croisé Diag.";
			TeeConst.TeeMsg_CanNotFindTempPath = "Ne peut pas trouver le dossier Temp";
			TeeConst.TeeMsg_CanNotCreateTempChart = "Ne peut pas créer le fichier temporaire";
			// The %d receives the numeric MAPI error code, e.g. 2 gives "... Erreur Mapi: 2".
			TeeConst.TeeMsg_CanNotEmailChart = "Ne peut pas envoyer le graphique par e-mail. Erreur Mapi: %d";
			// The first %d is the index that was rejected and the second is the highest valid
			// index, e.g. index 7 with 5 points reads "7 hors limite (0 à 4)".
			TeeConst.TeeMsg_SeriesDelete = "Série effacée: Valeur d'indice %d hors limite (0 à %d).";
			// From here on, most fields belong to TeeProCo. They are set just like the TeeConst
			// fields, by plain assignment to static fields.
			TeeProCo.TeeMsg_GalleryPolar = "Polaire";
			TeeProCo.TeeMsg_GalleryCandle = "Chandelier";
			TeeProCo.TeeMsg_GalleryVolume = "Volume";
			TeeProCo.TeeMsg_GallerySurface = "Surface";
			TeeProCo.TeeMsg_GalleryContour = "Contour";
			TeeProCo.TeeMsg_GalleryBezier = "Bézier";
			TeeProCo.TeeMsg_GalleryPoint3D = "Point 3D";
			TeeProCo.TeeMsg_GalleryRadar = "Radar";
			TeeProCo.TeeMsg_GalleryDonut = "Couronne";
			TeeProCo.TeeMsg_GalleryCursor = "Curseur";
			TeeProCo.TeeMsg_GalleryBar3D = "Barre 3D";
			TeeProCo.TeeMsg_GalleryBigCandle = "Gros chandelier";
			TeeProCo.TeeMsg_GalleryLinePoint = "Ligne-Point";
			TeeProCo.TeeMsg_GalleryHistogram = "Histogramme";
			TeeProCo.TeeMsg_GalleryWaterFall = "Cascade";
			TeeProCo.TeeMsg_GalleryWindRose = "Rose des vents";
			TeeProCo.TeeMsg_GalleryClock = "Horloge";
			TeeProCo.TeeMsg_GalleryColorGrid = "Grille de couleur";
			TeeProCo.TeeMsg_GalleryBoxPlot = "Tracé en boîte";
			TeeProCo.TeeMsg_GalleryHorizBoxPlot = "Tracé en boîte Horiz.";
			TeeProCo.TeeMsg_GalleryBarJoin = "Barre Jointe";
			TeeProCo.TeeMsg_GallerySmith = "Smith";
			TeeProCo.TeeMsg_GalleryPyramid = "Pyramide";
			TeeProCo.TeeMsg_GalleryMap = "Carte";
			// The 1 and 20 are literal text, so this message does not follow a change to the
			// allowed degree range.
			TeeProCo.TeeMsg_PolyDegreeRange = "Le degré polynomial doit être entre 1 et 20";
			// Only the upper bound is a placeholder: a %d of 5 gives "entre 1 et 5".
			TeeProCo.TeeMsg_AnswerVectorIndex = "L'index de la réponse du vecteur doit être entre 1 et %d";
			TeeProCo.TeeMsg_FittingError = "Ne peut pas réaliser l'ajustement";
			// This overwrites the "Plage de Période" text assigned earlier in the method, so it is
			// the value TeeMsg_PeriodRange holds once the method returns.
			TeeProCo.TeeMsg_PeriodRange = "La Période doit être >= 0";
			TeeProCo.TeeMsg_ExpAverageWeight = "Moyenne pondérée Exp doit être entre 0 et 1";
			TeeProCo.TeeMsg_GalleryErrorBar = "Erreur de barre";
			TeeProCo.TeeMsg_GalleryError = "Erreur";
			TeeProCo.TeeMsg_GalleryHighLow = "Haut-Bas";
			// Several function names, e.g. Momentum, MACD, ADX and Bollinger, are kept as their
			// usual terms or abbreviations.
			TeeProCo.TeeMsg_FunctionMomentum = "Momentum";
			TeeProCo.TeeMsg_FunctionMomentumDiv = "Momentum de différence";
			TeeProCo.TeeMsg_FunctionExpAverage = "Moyenne Exp.";
			TeeProCo.TeeMsg_FunctionMovingAverage = "Moyenne mobile";
			TeeProCo.TeeMsg_FunctionExpMovAve = "Moyenne mobile Exp.";
			TeeProCo.TeeMsg_FunctionRSI = "R.S.I.";
			TeeProCo.TeeMsg_FunctionCurveFitting = "Ajustement de la courbe";
			TeeProCo.TeeMsg_FunctionTrend = "Tendance";
			TeeProCo.TeeMsg_FunctionExpTrend = "Tendance Exp.";
			TeeProCo.TeeMsg_FunctionLogTrend = "Tendance Log.";
			TeeProCo.TeeMsg_FunctionCumulative = "Cumulatif";
			TeeProCo.TeeMsg_FunctionStdDeviation = "Déviation Std.";
			TeeProCo.TeeMsg_FunctionBollinger = "Bollinger";
			TeeProCo.TeeMsg_FunctionRMS = "Racine Signifie Carré";
			TeeProCo.TeeMsg_FunctionMACD = "MACD";
			TeeProCo.TeeMsg_FunctionStochastic = "Stochastic";
			TeeProCo.TeeMsg_FunctionADX = "ADX";
			TeeProCo.TeeMsg_FunctionCount = "Compte";
			// These are the load and save captions; "Sauve" is the save wording used throughout
			// this method.
			TeeProCo.TeeMsg_LoadChart = "Ouvrir graphique...";
			TeeProCo.TeeMsg_SaveChart = "Sauve graphique...";
			TeeProCo.TeeMsg_TeeFiles = "Fichiers graphiques";
			TeeProCo.TeeMsg_GallerySamples = "Autre";
			TeeProCo.TeeMsg_GalleryStats = "Stats";
			TeeProCo.TeeMsg_CannotFindEditor = "Ne peut pas trouver l'Editeur de Séries: %s";
			// Two placeholders of different kinds come in order: %d for the numeric error code,
			// then %s for the URL. For example, 404 followed by a URL gives "Code Erreur: 404 lors
			// du téléchargement du graphique à partir de l'URL: " with the URL appended.
			TeeConst.TeeMsg_CannotLoadChartFromURL = "Code Erreur: %d lors du téléchargement du graphique à partir de l'URL: %s";
			TeeConst.TeeMsg_CannotLoadSeriesDataFromURL = "Code Erreur: %d lors du téléchargement des données de séries à partir de l'URL: %s";
			TeeConst.TeeMsg_Test = "Test...";
			// These are the value-list names for financial series: date, open, high, low and
			// close.
			TeeProCo.TeeMsg_ValuesDate = "Date";
			TeeProCo.TeeMsg_ValuesOpen = "Ouvrir";
			TeeProCo.TeeMsg_ValuesHigh = "Haut";
			TeeProCo.TeeMsg_ValuesLow = "Bas";
			TeeProCo.TeeMsg_ValuesClose = "Fermer";
			TeeProCo.TeeMsg_ValuesOffset = "Décalage";
			TeeProCo.TeeMsg_ValuesStdError = "ErreurStd";
			TeeProCo.TeeMsg_Grid3D = "Grille 3D";
			TeeProCo.TeeMsg_LowBezierPoints = "Nombre des Points de Bézier doit être > 1";
			// The TeeCommanMsg fields are captions for interactive commands. Several share text
			// with TeeMsg fields, e.g. "Editer", but each one is assigned separately.
			TeeProCo.TeeCommanMsg_Normal = "Normal";
			TeeProCo.TeeCommanMsg_Edit = "Editer";
			TeeProCo.TeeCommanMsg_Print = "Imprimer";
			TeeProCo.TeeCommanMsg_Copy = "Copier";
			TeeProCo.TeeCommanMsg_Save = "Sauve";
			TeeProCo.TeeCommanMsg_3D = "3D";
			// "°" is literal text after each %d, so rotation 30 and elevation 15 give "Rotation:
			// 30° Elévation: 15°".
			TeeProCo.TeeCommanMsg_Rotating = "Rotation: %d° Elévation: %d°";
			TeeProCo.TeeCommanMsg_Rotate = "Tourner";
			// The two %d values are the horizontal and then the vertical offset, e.g. 10 and -5
			// give "Décalage Horiz.: 10 Décalage Vert.: -5".
			TeeProCo.TeeCommanMsg_Moving = "Décalage Horiz.: %d Décalage Vert.: %d";
			TeeProCo.TeeCommanMsg_Move = "Déplacer";
			// "%%" produces a single literal percent sign after formatting, so a zoom of 150 shows
			// as "Zoom: 150 %".
			TeeProCo.TeeCommanMsg_Zooming = "Zoom: %d %%";
			TeeProCo.TeeCommanMsg_Zoom = "Zoom";
			// As with the zoom text, a %d is followed by a literal percent, e.g. 15 gives "3D: 15
			// %".
			TeeProCo.TeeCommanMsg_Depthing = "3D: %d %%";
			TeeProCo.TeeCommanMsg_Depth = "Profondeur";
			TeeProCo.TeeCommanMsg_Chart = "le graphique";
			TeeProCo.TeeCommanMsg_Panel = "Panneau";
			// The four labels share one shape, with a single %s between "la souris" and the verb
			// phrase, so each takes the same one argument.
			TeeProCo.TeeCommanMsg_RotateLabel = "Déplacer avec la souris %s pour le tourner";
			TeeProCo.TeeCommanMsg_MoveLabel = "Déplacer avec la souris %s pour le déplacer";
			TeeProCo.TeeCommanMsg_ZoomLabel = "Déplacer avec la souris %s pour le zoomer";
			TeeProCo.TeeCommanMsg_DepthLabel = "Déplacer avec la souris %s pour changer sa taille 3D";
			TeeProCo.TeeCommanMsg_NormalLabel = "Bouton gauche de la souris pour zoomer, bouton droit pour défiler";
			TeeProCo.TeeCommanMsg_NormalPieLabel = "Déplacer avec la souris une tranche du camembert pour l'exploser";
			// The first %d is the slice index and the second is the explode amount, which is
			// followed by a literal percent from "%%".
			TeeProCo.TeeCommanMsg_PieExploding = "Tranche: %d Explosé: %d %%";
			// The ">= 4" is literal text, so it stays as written even if the minimum point count
			// that is checked differs.
			TeeProCo.TeeMsg_TriSurfaceLess = "Le nombre de points doit être >= 4";
			TeeProCo.TeeMsg_TriSurfaceAllColinear = "Tous les points sont colinéaires";
			TeeProCo.TeeMsg_TriSurfaceSimilar = "Les points sont similaires - impossible d'exécuter";
			TeeProCo.TeeMsg_GalleryTriSurface = "Surf. Triangle";
			TeeProCo.TeeMsg_AllSeries = "Toutes les Séries";
			TeeProCo.TeeMsg_Edit = "Editer";
			TeeProCo.TeeMsg_GalleryFinancial = "Financière";
			// These are tool names. TeeMsg_RotateTool and TeeCommanMsg_Rotate both read "Tourner"
			// but are separate fields.
			TeeProCo.TeeMsg_CursorTool = "Réticule";
			TeeProCo.TeeMsg_DragMarksTool = "Marques déplaçables";
			TeeProCo.TeeMsg_AxisArrowTool = "Axes flèchés";
			TeeProCo.TeeMsg_DrawLineTool = "Déplacement de ligne";
			TeeProCo.TeeMsg_NearestTool = "Le point le plus près";
			TeeProCo.TeeMsg_ColorBandTool = "Bande de couleur";
			TeeProCo.TeeMsg_ColorLineTool = "Ligne de couleur";
			TeeProCo.TeeMsg_RotateTool = "Tourner";
			TeeProCo.TeeMsg_ImageTool = "Image";
			TeeProCo.TeeMsg_MarksTipTool = "Marques dynamiques";
			TeeProCo.TeeMsg_CantDeleteAncestor = "Impossible d'effacer l'ancêtre";
			TeeProCo.TeeMsg_Load = "Charger...";
			TeeConst.TeeMsg_NoSeriesSelected = "Pas de série sélectionnée";
			// Action categories group the action captions below. Each action has a caption with a
			// hot key and a separate hint field, which has none.
			TeeProCo.TeeMsg_CategoryChartActions = "Graphique";
			TeeProCo.TeeMsg_CategorySeriesActions = "Séries du Graphique";
			// The "&3D" puts the hot key on the digit 3.
			TeeProCo.TeeMsg_Action3D = "&3D";
			TeeProCo.TeeMsg_Action3DHint = "Commutateur 2D / 3D";
			TeeProCo.TeeMsg_ActionSeriesActive = "&Actif";
			TeeProCo.TeeMsg_ActionSeriesActiveHint = "Afficher / Masquer les Séries";
			TeeProCo.TeeMsg_ActionEditHint = "Editer Graphique";
			TeeProCo.TeeMsg_ActionEdit = "&Editer...";
			TeeProCo.TeeMsg_ActionCopyHint = "Copier vers bloc-notes";
			TeeProCo.TeeMsg_ActionCopy = "&Copier";
			TeeProCo.TeeMsg_ActionPrintHint = "Aperçu avant impression du graphique";
			TeeProCo.TeeMsg_ActionPrint = "&Imprimer...";
			TeeProCo.TeeMsg_ActionAxesHint = "Afficher / Masquer les Axes";
			TeeProCo.TeeMsg_ActionAxes = "&Axes";
			TeeProCo.TeeMsg_ActionGridsHint = "Afficher / Masquer les Grilles";
			TeeProCo.TeeMsg_ActionGrids = "&Grilles";
			TeeProCo.TeeMsg_ActionLegendHint = "Afficher / Masquer la Légende";
			TeeProCo.TeeMsg_ActionLegend = "&Légende";
			TeeProCo.TeeMsg_ActionSeriesEditHint = "Editer les Séries";
			TeeProCo.TeeMsg_ActionSeriesMarksHint = "Afficher / Masquer les marques des Séries";
			TeeProCo.TeeMsg_ActionSeriesMarks = "&Marques";
			TeeProCo.TeeMsg_ActionSaveHint = "Sauve le Graphique";
			TeeProCo.TeeMsg_ActionSave = "&Sauve...";
			// These are the candle style names for financial series.
			TeeProCo.TeeMsg_CandleBar = "Barre";
			TeeProCo.TeeMsg_CandleNoOpen = "Pas d'ouverture";
			TeeProCo.TeeMsg_CandleNoClose = "Pas de clôture";
			// TeeConst.TeeMsg_NoLines already received this same text earlier in the method, so
			// the field ends with this value either way.
			TeeConst.TeeMsg_NoLines = "Pas de Lignes";
			TeeProCo.TeeMsg_NoHigh = "Pas de haut";
			TeeProCo.TeeMsg_NoLow = "Pas de bas";
			TeeProCo.TeeMsg_ColorRange = "Plage de couleur";
			TeeProCo.TeeMsg_WireFrame = "Squelette";
			TeeProCo.TeeMsg_DotFrame = "Cadre en pointillés";
			TeeProCo.TeeMsg_Positions = "Positions";
			TeeProCo.TeeMsg_NoGrid = "Pas de grille";
			TeeProCo.TeeMsg_NoPoint = "Pas de points";
			TeeProCo.TeeMsg_NoLine = "Pas de ligne";
			TeeProCo.TeeMsg_Labels = "Etiquettes";
			TeeProCo.TeeMsg_NoCircle = "Pas de cercle";
			TeeProCo.TeeMsg_Lines = "Lignes";
			TeeProCo.TeeMsg_Border = "Bordure";
			TeeProCo.TeeMsg_SmithResistance = "Résistance";
			TeeProCo.TeeMsg_SmithReactance = "Réactance";
			TeeProCo.TeeMsg_Column = "Colonne";
			TeeProCo.TeeMsg_Origin = "Origine";
			TeeProCo.TeeMsg_Transparency = "Transparent";
			TeeProCo.TeeMsg_Box = "Boîte";
			// "ExtrOut" and "MildOut" are kept in English, as are "ImagePoint", "ImageBarre" and
			// "DeltaPoint" further down.
			TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
			TeeProCo.TeeMsg_MildOut = "MildOut";
			TeeProCo.TeeMsg_PageNumber = "No. de page";
			// This export block sets the As/Filter pairs for JPEG, GIF, PNG and PCX. The same
			// fields are assigned again below, and the later assignments are the values that
			// remain.
			TeeConst.TeeMsg_AsJPEG = "comme &JPEG";
			TeeConst.TeeMsg_JPEGFilter = "Fichiers JPEG (*.jpg)|*.jpg";
			TeeConst.TeeMsg_AsGIF = "comme &GIF";
			// The later assignment to TeeMsg_GIFFilter, "Fichiers GIF (*.gif)|*.gif", replaces
			// this text before the method returns.
			TeeConst.TeeMsg_GIFFilter = "comme GIF (*.gif)|*.gif";
			TeeConst.TeeMsg_AsPNG = "comme &PNG";
			TeeConst.TeeMsg_PNGFilter = "Fichiers PNG (*.png)|*.png";
			TeeConst.TeeMsg_AsPCX = "comme PC&X";
			TeeConst.TeeMsg_PCXFilter = "Fichiers PCX (*.pcx)|*.pcx";
			TeeProCo.TeeMsg_Separator = "Séparateur";
			// The trailing space in "Segment " and the leading spaces in the two quota texts below
			// are part of the strings and are kept in the field values.
			TeeProCo.TeeMsg_FunnelSegment = "Segment ";
			TeeProCo.TeeMsg_FunnelSeries = "Cheminée";
			TeeProCo.TeeMsg_FunnelPercent = "0.00 %";
			TeeProCo.TeeMsg_FunnelExceed = "Excède le quota";
			TeeProCo.TeeMsg_FunnelWithin = " Respecte le quota";
			TeeProCo.TeeMsg_FunnelBelow = " ou en dessous du quota";
			// These are the series names for calendar, delta point, image point and image bar
			// series.
			TeeProCo.TeeMsg_CalendarSeries = "Calendrier";
			TeeProCo.TeeMsg_DeltaPointSeries = "DeltaPoint";
			TeeProCo.TeeMsg_ImagePointSeries = "ImagePoint";
			TeeProCo.TeeMsg_ImageBarSeries = "ImageBarre";
			// The "SeriesText:" prefix is kept in front of the French sentence.
			TeeProCo.TeeMsg_SeriesTextFieldZero = "SeriesText: Le champ index doit être plus grand que zero.";
			// The second export block repeats the JPEG, GIF, PNG and PCX pairs and adds VML.
			// Because these lines run after the first block, their values are the ones kept.
			TeeConst.TeeMsg_AsJPEG = "comme &JPEG";
			TeeConst.TeeMsg_JPEGFilter = "Fichiers JPEG (*.jpg)|*.jpg";
			TeeConst.TeeMsg_AsGIF = "comme &GIF";
			TeeConst.TeeMsg_GIFFilter = "Fichiers GIF (*.gif)|*.gif";
			TeeConst.TeeMsg_AsPNG = "comme &PNG";
			TeeConst.TeeMsg_PNGFilter = "Fichiers PNG (*.png)|*.png";
			TeeConst.TeeMsg_AsPCX = "comme PC&X";
			TeeConst.TeeMsg_PCXFilter = "Fichiers PCX (*.pcx)|*.pcx";
			// VML output is filtered by the .htm extension, as the pattern in TeeMsg_VMLFilter
			// shows.
			TeeConst.TeeMsg_AsVML = "comme &VML (HTM)";
			TeeConst.TeeMsg_VMLFilter = "Fichiers VML (*.htm)|*.htm";
			// These six TeeProCo fields receive the same text they were given a few lines above.
			TeeProCo.TeeMsg_Origin = "Origine";
			TeeProCo.TeeMsg_Transparency = "Transparent";
			TeeProCo.TeeMsg_Box = "Boîte";
			TeeProCo.TeeMsg_ExtrOut = "ExtrOut";
			TeeProCo.TeeMsg_MildOut = "MildOut";
			TeeProCo.TeeMsg_PageNumber = "No. de page";
			TeeConst.TeeMsg_TextFile = "Fichiers Texte";
			TeeConst.TeeMsg_Gradient = "Gradient";
			// The %s is the name used in the question, e.g. "Chart1" gives "Save Chart1?". This
			// text and TeeMsg_Property are English.
			TeeConst.TeeMsg_WantToSave = "Save %s?";
			TeeConst.TeeMsg_Property = "Property";
			TeeConst.TeeMsg_Value = "Valeur";
			TeeConst.TeeMsg_Yes = "Oui";
			TeeConst.TeeMsg_No = "Non";
			TeeConst.TeeMsg_Image = "(image)";
			// The last three values stay in English.
			TeeProCo.TeeMsg_DragPoint = "Drag Point";
			TeeProCo.TeeMsg_OpportunityValues = "OpportunityValues";
			TeeProCo.TeeMsg_QuoteValues = "QuoteValues";
		}
		/// <summary>
		/// Builds the French lookup table only if it does not exist yet, then makes it the active
		/// language and reapplies the French constants on every call.
		/// </summary>
		public static void TeeCreateFrench() {
			// A second call skips this block and keeps the existing list, so any change made to
			// the list's contents after it was created is still there on later calls.
			if (TeeFrenchLanguage == null) {
				// Each line has the form "KEY=Translation" and lines are separated by "\r". Keys
				// are the upper-case English editor labels, so a new entry needs an upper-case key
				// and its own "\r" separator.
				TeeFrenchLanguage = new TStringList();
				// Setting Text replaces any content and splits the string at each line break into
				// separate items. Each item is read as Name=Value, with the name being the part
				// before the first "=". For example, "STACKED 100%=Empilées à 100%" gives the name
				// "STACKED 100%" and the value "Empilées à 100%". The trailing "\r" at the end
				// does not add an empty item.
				TeeFrenchLanguage.Text = "GRADIENT EDITOR=Editeur de dégradé" + "\r" + "GRADIENT=Dégradé" + "\r" + 
				"DIRECTION=Direction" + "\r" + "VISIBLE=Visible" + "\r" + "TOP BOTTOM=Haut-Bas" + 
				"\r" + "BOTTOM TOP=Bas-Haut" + "\r" + "LEFT RIGHT=Gauche-Droit" + "\r" + "RIGHT LEFT=Droit-Gauche" + 
				"\r" + "FROM CENTER=Depuis le centre" + "\r" + "FROM TOP LEFT=Depuis Haut Gauche" + "\r" + 
				"FROM BOTTOM LEFT=Depuis Bas Gauche" + "\r" + "OK=Ok" + "\r" + "CANCEL=Annuler" + "\r" + "COLORS=Couleurs" + "\r" + 
				"START=Début" + "\r" + "MIDDLE=Milieu" + "\r" + "END=Fin" + "\r" + "SWAP=Inverser" + "\r" + 
				"NO MIDDLE=Pas de milieu" + "\r" + "TEEFONT EDITOR=Editeur de police" + "\r" + "INTER-CHAR SPACING=Espacement entre caractères" + 
				"\r" + "FONT=Police" + "\r" + "SHADOW=Ombre" + "\r" + "HORIZ. SIZE=Taille Horiz." + 
				"\r" + "VERT. SIZE=Taille Vert." + "\r" + "COLOR=Couleur" + "\r" + "OUTLINE=Contour" + 
				"\r" + "OPTIONS=Options" + "\r" + "FORMAT=Format" + "\r" + "TEXT=Texte" + "\r" + 
				"POSITION=Position" + "\r" + "LEFT=Gauche" + "\r" + "TOP=Haut" + "\r" + "AUTO=Auto" + 
				"\r" + "CUSTOM=Personnalisé" + "\r" + "LEFT TOP=Gauche Haut" + "\r" + "LEFT BOTTOM=Gauche Bas" + 
				"\r" + "RIGHT TOP=Droit Haut" + "\r" + "RIGHT BOTTOM=Droit Bas" + "\r" + "MULTIPLE AREAS=Aires Multiples" + 
				"\r" + "NONE=Aucun" + "\r" + "STACKED=Empilées" + "\r" + "STACKED 100%=Empilées à 100%" + 
				"\r" + "AREA=Aire" + "\r" + "PATTERN=Motif" + "\r" + "STAIRS=Escaliers" + "\r" + 
				"SOLID=Pleine" + "\r" + "CLEAR=Vide" + "\r" + "HORIZONTAL=Horizontal" + "\r" + "VERTICAL=Vertical" + 
				"\r" + "DIAGONAL=Diagonal" + "\r" + "B.DIAGONAL=I.Diagonale" + "\r" + "CROSS=Croisée" + 
				"\r" + "DIAG.CROSS=Diag.Croisée" + "\r" + "AREA LINES=Aire des lignes" + "\r" + 
				"BORDER=Bordure" + "\r" + "INVERTED=Inversé" + "\r" + "COLOR EACH=Chaque couleur" + 
				"\r" + "ORIGIN=Origine" + "\r" + "USE ORIGIN=Utiliser l'Origine" + "\r" + "WIDTH=Largeur" + 
				"\r" + "HEIGHT=Hauteur" + "\r" + "AXIS=Axes" + "\r" + "LENGTH=Longueur" + "\r" + "SCROLL=Défilement" + 
				"\r" + "BOTH=Les deux" + "\r" + "AXIS INCREMENT=Incrémentation des Axes" + "\r" + 
				"INCREMENT=Incrémentation" + "\r" + "STANDARD=Standard" + "\r" + "ONE MILLISECOND=Une milliseconde" + 
				"\r" + "ONE SECOND=Une seconde" + "\r" + "FIVE SECONDS=Cinq secondes" + "\r" + 
				"TEN SECONDS=Dix secondes" + "\r" + "FIFTEEN SECONDS=Quinze secondes" + "\r" + "THIRTY SECONDS=Trente secondes" + 
				"\r" + "ONE MINUTE=Une minute" + "\r" + "FIVE MINUTES=Cinq minutes" + "\r" + "TEN MINUTES=Dix minutes" + 
				"\r" + "FIFTEEN MINUTES=Quinze minutes" + "\r" + "THIRTY MINUTES=Trente minutes" + 
				"\r" + "ONE HOUR=Une heure" + "\r" + "TWO HOURS=Deux heures" + "\r" + "SIX HOURS=Six heures" + 
				"\r" + "TWELVE HOURS=Douze heures" + "\r" + "ONE DAY=Un jour" + "\r" + "TWO DAYS=Deux jours" + 
				"\r" + "THREE DAYS=Trois jours" + "\r" + "ONE WEEK=Une semaine" + "\r" + "HALF MONTH=Quinze jours" + 
				"\r" + "ONE MONTH=Un mois" + "\r" + "TWO MONTHS=Deux mois" + "\r" + "THREE MONTHS=Trois mois" + 
				"\r" + "FOUR MONTHS=Quatre mois" + "\r" + "SIX MONTHS=Six mois" + "\r" + "ONE YEAR=Un an" + 
				"\r" + "EXACT DATE TIME=Date et Heure Exactes" + "\r" + "AXIS MAXIMUM AND MINIMUM=Maximum et Minimum des Axes" + 
				"\r" + "VALUE=Valeur" + "\r" + "TIME=Heure" + "\r" + "LEFT AXIS=Axe de gauche" + 
				"\r" + "RIGHT AXIS=Axe de droite" + "\r" + "TOP AXIS=Axe du haut" + "\r" + "BOTTOM AXIS=Axe du bas" + 
				"\r" + "% BAR WIDTH=% Largeur de la Barre" + "\r" + "STYLE=Style" + "\r" + "% BAR OFFSET=% Décalage de la Barre" + 
				"\r" + "RECTANGLE=Rectangle" + "\r" + "PYRAMID=Pyramide" + "\r" + "INVERT. PYRAMID=Pyramide Inversée" + 
				"\r" + "CYLINDER=Cylindre" + "\r" + "ELLIPSE=Ellipse" + "\r" + "ARROW=Flèche" + 
				"\r" + "RECT. GRADIENT=Rect. Gradient" + "\r" + "CONE=Cône" + "\r" + "DARK BAR 3D SIDES=Barre foncée 3D" + 
				"\r" + "BAR SIDE MARGINS=Marges des Barres" + "\r" + "AUTO MARK POSITION=Position Auto des Marques" + 
				"\r" + "JOIN=Accoler" + "\r" + "DATASET=Dataset" + "\r" + "APPLY=Appliquer" + "\r" + 
				"SOURCE=Source" + "\r" + "MONOCHROME=Monochrome" + "\r" + "DEFAULT=Par défaut" + 
				"\r" + "2 (1 BIT)=2 (1 bit)" + "\r" + "16 (4 BIT)=16 (4 bit)" + "\r" + "256 (8 BIT)=256 (8 bit)" + 
				"\r" + "32768 (15 BIT)=32768 (15 bit)" + "\r" + "65536 (16 BIT)=65536 (16 bit)" + 
				"\r" + "16M (24 BIT)=16M (24 bit)" + "\r" + "16M (32 BIT)=16M (32 bit)" + "\r" + 
				"MEDIAN=Médian" + "\r" + "WHISKER=Favoris" + "\r" + "PATTERN COLOR EDITOR=Editeur de la couleur des motifs" + 
				"\r" + "IMAGE=Image" + "\r" + "BACK DIAGONAL=Diagonale inverse" + "\r" + "DIAGONAL CROSS=Diagonales Croisées" + 
				"\r" + "FILL 80%=Plein à 80%" + "\r" + "FILL 60%=Plein à 60%" + "\r" + "FILL 40%=Plein à 40%" + 
				"\r" + "FILL 20%=Plein à 20%" + "\r" + "FILL 10%=Plein à 10%" + "\r" + "ZIG ZAG=Zig zag" + 
				"\r" + "VERTICAL SMALL=Petite Verticale" + "\r" + "HORIZ. SMALL=Petite Horiz." + "\r" + 
				"DIAG. SMALL=Petite Diag." + "\r" + "BACK DIAG. SMALL=Petite Diag. Inverse" + "\r" + 
				"CROSS SMALL=Petite croisée" + "\r" + "DIAG. CROSS SMALL=Petite Diag. Croisée" + "\r" + 
				"DAYS=Jours" + "\r" + "WEEKDAYS=Jours de la semaine" + "\r" + "TODAY=Aujourd'hui" + 
				"\r" + "SUNDAY=Dimanche" + "\r" + "TRAILING=Suite" + "\r" + "MONTHS=Mois" + "\r" + 
				"LINES=Lignes" + "\r" + "SHOW WEEKDAYS=Aff. Jours semaine" + "\r" + "UPPERCASE=Majuscules" + 
				"\r" + "TRAILING DAYS=Jours suivants" + "\r" + "SHOW TODAY=Afficher Aujourd'hui" + 
				"\r" + "SHOW MONTHS=Afficher les Mois" + "\r" + "CANDLE WIDTH=Largeur Chand." + 
				"\r" + "STICK=Chandeliers" + "\r" + "BAR=Bâtonnets" + "\r" + "OPEN CLOSE=Ouverture Clôture" + 
				"\r" + "UP CLOSE=Haut Clôture" + "\r" + "DOWN CLOSE=Bas fermé" + "\r" + "SHOW OPEN=Afficher Ouverture" + 
				"\r" + "SHOW CLOSE=Afficher Clôture" + "\r" + "DRAW 3D=Dess. 3D" + "\r" + "DARK 3D=3D Foncé" + 
				"\r" + "EDITING=Editing" + "\r" + "CHART=Graphique" + "\r" + "SERIES=Séries" + 
				"\r" + "DATA=Données" + "\r" + "TOOLS=Outils" + "\r" + "EXPORT=Exporter" + "\r" + 
				"PRINT=Imprimer" + "\r" + "GENERAL=Général" + "\r" + "TITLES=Titres" + "\r" + "LEGEND=Légende" + 
				"\r" + "PANEL=Panneau" + "\r" + "PAGING=Mise en page" + "\r" + "WALLS=Parois" + 
				"\r" + "3D=3D" + "\r" + "ADD=Ajouter" + "\r" + "DELETE=Supprimer" + "\r" + "TITLE=Titre" + 
				"\r" + "CLONE=Clôner" + "\r" + "CHANGE=Modifier" + "\r" + "HELP=Aide" + "\r" + 
				"CLOSE=Fermer" + "\r" + "TEECHART PRINT PREVIEW=Aperçu avant l'impression" + "\r" + 
				"PRINTER=Impriman." + "\r" + "SETUP=Paramétrage" + "\r" + "ORIENTATION=Orientation" + 
				"\r" + "PORTRAIT=Portrait" + "\r" + "LANDSCAPE=Paysage" + "\r" + "MARGINS (%)=Marges (%)" + 
				"\r" + "DETAIL=Détail" + "\r" + "MORE=Plus" + "\r" + "NORMAL=Normal" + "\r" + "RESET MARGINS=Réinit. les Marges" + 
				"\r" + "VIEW MARGINS=Voir les Marges" + "\r" + "PROPORTIONAL=Proportionnel" + "\r" + 
				"CIRCLE=Cercle" + "\r" + "VERTICAL LINE=Ligne Verticale" + "\r" + "HORIZ. LINE=Ligne Horiz." + 
				"\r" + "TRIANGLE=Triangle" + "\r" + "INVERT. TRIANGLE=Triangle Inversé" + "\r" + 
				"LINE=Ligne" + "\r" + "DIAMOND=Diamant" + "\r" + "CUBE=Cube" + "\r" + "STAR=Etoile" + 
				"\r" + "TRANSPARENT=Transparent" + "\r" + "HORIZ. ALIGNMENT=Alignement Horiz." + 
				"\r" + "CENTER=Centré" + "\r" + "RIGHT=Droit" + "\r" + "ROUND RECTANGLE=Rectangle Arrondi" + 
				"\r" + "ALIGNMENT=Alignement" + "\r" + "BOTTOM=Bas" + "\r" + "UNITS=Unités" + 
				"\r" + "PIXELS=Pixels" + "\r" + "AXIS ORIGIN=Origine des Axes" + "\r" + "ROTATION=Rotation" + 
				"\r" + "CIRCLED=Encerclé" + "\r" + "3 DIMENSIONS=3 Dimensions" + "\r" + "RADIUS=Rayon" + 
				"\r" + "ANGLE INCREMENT=Incrém. angle" + "\r" + "RADIUS INCREMENT=Incrém. rayon" + 
				"\r" + "CLOSE CIRCLE=Cercle Fermé" + "\r" + "PEN=Stylo" + "\r" + "LABELS=Etiquettes" + 
				"\r" + "ROTATED=Tourné" + "\r" + "CLOCKWISE=Sens aiguilles" + "\r" + "INSIDE=Intérieur" + 
				"\r" + "ROMAN=Romain" + "\r" + "HOURS=Heures" + "\r" + "MINUTES=Minutes" + "\r" + 
				"SECONDS=Secondes" + "\r" + "START VALUE=Val.départ" + "\r" + "END VALUE=Val.fin" + 
				"\r" + "TRANSPARENCY=Transparence" + "\r" + "DRAW BEHIND=Dessiner derrière" + 
				"\r" + "COLOR MODE=Mode Couleur" + "\r" + "STEPS=Pas" + "\r" + "RANGE=Plage" + 
				"\r" + "PALETTE=Palette" + "\r" + "PALE=Pâle" + "\r" + "STRONG=Vive" + "\r" + "GRID SIZE=Taille de la grille" + 
				"\r" + "X=X" + "\r" + "Z=Z" + "\r" + "DEPTH=Profond." + "\r" + "IRREGULAR=Irrégulier" + 
				"\r" + "GRID=Grille" + "\r" + "ALLOW DRAG=Autoriser dépl." + "\r" + "VERTICAL POSITION=Position Verticale" + 
				"\r" + "LEVELS POSITION=Position des Niveaux" + "\r" + "LEVELS=Niveaux" + "\r" + 
				"NUMBER=Nombre" + "\r" + "LEVEL=Niveau" + "\r" + "AUTOMATIC=Automatique" + "\r" + 
				"SNAP=Alig.pt." + "\r" + "FOLLOW MOUSE=Suivre la souris" + "\r" + "STACK=Pile" + 
				"\r" + "HEIGHT 3D=Hauteur 3D" + "\r" + "LINE MODE=Mode Ligne" + "\r" + "OVERLAP=Superposer" + 
				"\r" + "STACK 100%=Empilée à 100%" + "\r" + "CLICKABLE=Clicable" + "\r" + "AVAILABLE=Disponible" + 
				"\r" + "SELECTED=Selectionné" + "\r" + "DATASOURCE=Source de données" + "\r" + 
				"GROUP BY=Grouper par" + "\r" + "CALC=Calc" + "\r" + "OF=de" + "\r" + "SUM=Somme" + 
				"\r" + "COUNT=Nombre" + "\r" + "AVG=Moyenne" + "\r" + "HOUR=Heure" + "\r" + "DAY=Jour" + 
				"\r" + "WEEK=Semaine" + "\r" + "WEEKDAY=Jour de la semaine" + "\r" + "MONTH=Mois" + 
				"\r" + "QUARTER=Trimestre" + "\r" + "YEAR=Année" + "\r" + "HOLE %=Trou %" + "\r" + 
				"RESET POSITIONS=Réinit. positions" + "\r" + "MOUSE BUTTON=Bouton souris" + "\r" + 
				"ENABLE DRAWING=Activer le dessin" + "\r" + "ENABLE SELECT=Activer la sélection" + 
				"\r" + "ENHANCED=Avancé" + "\r" + "ERROR WIDTH=Largeur erreur" + "\r" + "WIDTH UNITS=Unités de largeur" + 
				"\r" + "PERCENT=Pourcentage" + "\r" + "LEFT AND RIGHT=Gauche et Droit" + "\r" + 
				"TOP AND BOTTOM=Haut et Bas" + "\r" + "BORDER EDITOR=Editeur de Bordure" + "\r" + 
				"DASH=Tiret" + "\r" + "DOT=Point" + "\r" + "DASH DOT=TiretPoint" + "\r" + "DASH DOT DOT=Tiret Point Point" + 
				"\r" + "CALCULATE EVERY=Calculer à chaque" + "\r" + "ALL POINTS=Tous les points" + 
				"\r" + "NUMBER OF POINTS=Nombre de points" + "\r" + "RANGE OF VALUES=Plage de valeurs" + 
				"\r" + "FIRST=Premier" + "\r" + "LAST=Dernier" + "\r" + "TEEPREVIEW EDITOR=Editeur de prévisualisation" + 
				"\r" + "ALLOW MOVE=Autoriser Dépl." + "\r" + "ALLOW RESIZE=Autoriser Redim." + "\r" + 
				"DRAG IMAGE=Déplacer Image" + "\r" + "AS BITMAP=comme Bitmap" + "\r" + "SHOW IMAGE=Afficher Image" + 
				"\r" + "MARGINS=Marges" + "\r" + "SIZE=Taille" + "\r" + "3D %=3D %" + "\r" + "ZOOM=Zoom" + 
				"\r" + "ELEVATION=Elévation" + "\r" + "100%=100%" + "\r" + "HORIZ. OFFSET=Décalage Horiz." + 
				"\r" + "VERT. OFFSET=Décalage Vert." + "\r" + "PERSPECTIVE=Perspective" + "\r" + 
				"ANGLE=Angle" + "\r" + "ORTHOGONAL=Orthogonal" + "\r" + "ZOOM TEXT=Zoom.Texte" + 
				"\r" + "SCALES=Echelles" + "\r" + "TICKS=Principale" + "\r" + "MINOR=Secondaire" + 
				"\r" + "MAXIMUM=Maximum" + "\r" + "MINIMUM=Minimum" + "\r" + "(MAX)=(max)" + "\r" + 
				"(MIN)=(min)" + "\r" + "DESIRED INCREMENT=Incrém. désirée" + "\r" + "(INCREMENT)=(incrémentation)" + 
				"\r" + "LOG BASE=Base Log" + "\r" + "LOGARITHMIC=Logarithmique" + "\r" + "MIN. SEPARATION %=Séparation Min.%" + 
				"\r" + "MULTI-LINE=Multi-ligne" + "\r" + "LABEL ON AXIS=Etiquette sur l'axe" + 
				"\r" + "ROUND FIRST=Arrondir" + "\r" + "MARK=Marque" + "\r" + "LABELS FORMAT=Format des Etiquettes" + 
				"\r" + "EXPONENTIAL=Exponentiel" + "\r" + "DEFAULT ALIGNMENT=Alignement par défaut" + 
				"\r" + "LEN=Long." + "\r" + "INNER=Intérieure" + "\r" + "AT LABELS ONLY=Sur Etiqu. seult." + 
				"\r" + "CENTERED=Centré" + "\r" + "POSITION %=Position %" + "\r" + "START %=Début %" + 
				"\r" + "END %=Fin %" + "\r" + "OTHER SIDE=Autre côté" + "\r" + "AXES=Axes" + "\r" + 
				"BEHIND=Derrière" + "\r" + "CLIP POINTS=Haché points" + "\r" + "PRINT PREVIEW=Impression" + 
				"\r" + "MINIMUM PIXELS=Pixels Minimum" + "\r" + "ALLOW=Autoriser" + "\r" + "ANIMATED=Animé" + 
				"\r" + "ALLOW SCROLL=Autoriser défilement" + "\r" + "TEEOPENGL EDITOR=Editeur OpenGL" + 
				"\r" + "AMBIENT LIGHT=Lumière ambiante" + "\r" + "SHININESS=Lustre" + "\r" + "FONT 3D DEPTH=Profondeur Police 3D" + 
				"\r" + "ACTIVE=Activé" + "\r" + "FONT OUTLINES=Contours de la police" + "\r" + "SMOOTH SHADING=Ombre douce" + 
				"\r" + "LIGHT=Lumière" + "\r" + "Y=Y" + "\r" + "INTENSITY=Intensité" + "\r" + "BEVEL=Biseau" + 
				"\r" + "FRAME=Cadre" + "\r" + "ROUND FRAME=Cadre arrondi" + "\r" + "LOWERED=Enfoncé" + 
				"\r" + "RAISED=Relevé" + "\r" + "SYMBOLS=Symboles" + "\r" + "TEXT STYLE=Style Texte" + 
				"\r" + "LEGEND STYLE=Style Légende" + "\r" + "VERT. SPACING=Espac. Vert." + "\r" + 
				"SERIES NAMES=Nom des Séries" + "\r" + "SERIES VALUES=Valeurs des Séries" + "\r" + 
				"LAST VALUES=Dernières Valeurs" + "\r" + "PLAIN=Plein" + "\r" + "LEFT VALUE=Valeur de gauche" + 
				"\r" + "RIGHT VALUE=Valeur de droite" + "\r" + "LEFT PERCENT=Pourcentage de gauche" + 
				"\r" + "RIGHT PERCENT=Pourcentage de droite" + "\r" + "X VALUE=Valeur X" + "\r" + 
				"X AND VALUE=X et Valeur" + "\r" + "X AND PERCENT=X et Pourcentage" + "\r" + "CHECK BOXES=Cases à cocher" + 
				"\r" + "DIVIDING LINES=Lignes de Division" + "\r" + "FONT SERIES COLOR=Couleur Police séries" + 
				"\r" + "POSITION OFFSET %=Décalage Position %" + "\r" + "MARGIN=Marge" + "\r" + 
				"RESIZE CHART=Redim. Graphique" + "\r" + "CONTINUOUS=Continu" + "\r" + "POINTS PER PAGE=Points par Page" + 
				"\r" + "SCALE LAST PAGE=Ech. dern. Page" + "\r" + "CURRENT PAGE LEGEND=Légende page courante" + 
				"\r" + "PANEL EDITOR=Editeur de panneau" + "\r" + "BACKGROUND=Fond" + "\r" + "BORDERS=Bordures" + 
				"\r" + "BACK IMAGE=Image de fond" + "\r" + "STRETCH=Etirée" + "\r" + "TILE=Mosaïque" + 
				"\r" + "BEVEL INNER=Biseau interne" + "\r" + "BEVEL OUTER=Biseau externe" + "\r" + 
				"MARKS=Marques" + "\r" + "DATA SOURCE=Source de données" + "\r" + "SORT=Trier" + 
				"\r" + "CURSOR=Curseur" + "\r" + "SHOW IN LEGEND=Placer dans Légende" + "\r" + 
				"FORMATS=Formats" + "\r" + "VALUES=Valeurs" + "\r" + "PERCENTS=Pourcent." + "\r" + 
				"HORIZONTAL AXIS=Axe Horizontal" + "\r" + "DATETIME=Date/Heure" + "\r" + "VERTICAL AXIS=Axe Vertical" + 
				"\r" + "ASCENDING=Ascendant" + "\r" + "DESCENDING=Descendant" + "\r" + "DRAW EVERY=Dess.chaque" + 
				"\r" + "CLIPPED=Haché" + "\r" + "ARROWS=Flèches" + "\r" + "MULTI LINE=Lig.Multi" + 
				"\r" + "ALL SERIES VISIBLE=Toutes Sér.Visibles" + "\r" + "LABEL=Etiquette" + "\r" + 
				"LABEL AND PERCENT=Etiquette et Pourcentage" + "\r" + "LABEL AND VALUE=Etiquette et Valeur" + 
				"\r" + "PERCENT TOTAL=Pourcentage Total" + "\r" + "LABEL & PERCENT TOTAL=Etiquette et Pourcentage Total" + 
				"\r" + "X AND Y VALUES=Valeurs X et Y" + "\r" + "MANUAL=Manuel" + "\r" + "RANDOM=Aléatoire" + 
				"\r" + "FUNCTION=Fonction" + "\r" + "NEW=Nouveau" + "\r" + "EDIT=Editer" + "\r" + 
				"PERSISTENT=Persistant" + "\r" + "ADJUST FRAME=Cadre ajusté" + "\r" + "SUBTITLE=Sous-titre" + 
				"\r" + "SUBFOOT=Sous-pied" + "\r" + "FOOT=Pied" + "\r" + "VISIBLE WALLS=Parois Visibles" + 
				"\r" + "BACK=Derrière" + "\r" + "DIF. LIMIT=Limite Dif." + "\r" + "ABOVE=Au-dessus" + 
				"\r" + "WITHIN=Dedans" + "\r" + "BELOW=Au-dessous" + "\r" + "CONNECTING LINES=Lignes de connexion" + 
				"\r" + "HIGH=Haut" + "\r" + "LOW=Bas" + "\r" + "BROWSE=Parcourir" + "\r" + "TILED=en mosaïque" + 
				"\r" + "INFLATE MARGINS=Marges élargies" + "\r" + "SQUARE=Carré" + "\r" + "DOWN TRIANGLE=Triangulaire Inversé" + 
				"\r" + "SMALL DOT=Petit Point" + "\r" + "GLOBAL=Global" + "\r" + "SHAPES=Formes" + 
				"\r" + "BRUSH=Pinceau" + "\r" + "DELAY=Retard" + "\r" + "MSEC.=msec." + "\r" + "MOUSE ACTION=Action de la souris" + 
				"\r" + "MOVE=Déplac." + "\r" + "CLICK=Clic" + "\r" + "DRAW LINE=Dessiner Ligne" + 
				"\r" + "EXPLODE BIGGEST=Exploser le plus gros" + "\r" + "TOTAL ANGLE=Angle Total" + 
				"\r" + "GROUP SLICES=Grouper les tranches" + "\r" + "BELOW %=Au-dessous %" + "\r" + 
				"BELOW VALUE=En dessous de valeur" + "\r" + "OTHER=Autre" + "\r" + "PATTERNS=Motifs" + 
				"\r" + "SIZE %=Taille %" + "\r" + "SERIES DATASOURCE TEXT EDITOR=Editeur des Sources de données des Séries" + 
				"\r" + "FIELDS=Champs" + "\r" + "NUMBER OF HEADER LINES=Nombre de lignes d'en-tête" + 
				"\r" + "SEPARATOR=Séparateur" + "\r" + "COMMA=Virgule" + "\r" + "SPACE=Espace" + 
				"\r" + "TAB=Tabulation" + "\r" + "FILE=Fichier" + "\r" + "WEB URL=Web URL" + "\r" + 
				"LOAD=Charger" + "\r" + "C LABELS=C Etiquettes" + "\r" + "R LABELS=R Etiquettes" + 
				"\r" + "C PEN=C Stylo" + "\r" + "R PEN=R Stylo" + "\r" + "STACK GROUP=Groupe d'empilement" + 
				"\r" + "MULTIPLE BAR=Barre Multiple" + "\r" + "SIDE=Côte à côte" + "\r" + "SIDE ALL=Toutes côte à côte" + 
				"\r" + "DRAWING MODE=Mode de dessin" + "\r" + "WIREFRAME=Squelette" + "\r" + "DOTFRAME=Cadre en pointillés" + 
				"\r" + "SMOOTH PALETTE=Palette lisse" + "\r" + "SIDE BRUSH=Pinceau adjoint" + "\r" + 
				"ABOUT TEECHART PRO V7.0=A propos TeeChart Pro v7.0" + "\r" + "ALL RIGHTS RESERVED.=Tous droits reservés." + 
				"\r" + "VISIT OUR WEB SITE !=Visitez notre site Web !" + "\r" + "TEECHART WIZARD=Assistant Graphique" + 
				"\r" + "SELECT A CHART STYLE=Sélectionner un style de graphique" + "\r" + "DATABASE CHART=Graphique base de données" + 
				"\r" + "NON DATABASE CHART=Graphique Non base de données" + "\r" + "SELECT A DATABASE TABLE=Sélectionner un tableau de base de données" + 
				"\r" + "ALIAS=Alias" + "\r" + "TABLE=Table" + "\r" + "BORLAND DATABASE ENGINE=Borland Database Engine" + 
				"\r" + "MICROSOFT ADO=Microsoft ADO" + "\r" + "SELECT THE DESIRED FIELDS TO CHART=Sélectionner les champs désirés pour le graphique" + 
				"\r" + "SELECT A TEXT LABELS FIELD=Sélectioner un champ pour les textes d'étiquettes" + 
				"\r" + "CHOOSE THE DESIRED CHART TYPE=Choisissez le type de graphique désiré" + 
				"\r" + "2D=2D" + "\r" + "CHART PREVIEW=Prévisualisation du graphique" + "\r" + "SHOW LEGEND=Afficher la Légende" + 
				"\r" + "SHOW MARKS=Afficher les Marques" + "\r" + "< BACK=< Retour" + "\r" + "EXPORT CHART=Exportation du graphique" + 
				"\r" + "PICTURE=Image" + "\r" + "NATIVE=Natif" + "\r" + "KEEP ASPECT RATIO=Conserver le ratio" + 
				"\r" + "INCLUDE SERIES DATA=Inclure données Séries" + "\r" + "FILE SIZE=Taille Fichier" + 
				"\r" + "DELIMITER=Séparateur" + "\r" + "XML=XML" + "\r" + "HTML TABLE=Tableau HTML" + 
				"\r" + "EXCEL=Excel" + "\r" + "COLON=Colonne" + "\r" + "INCLUDE=Inclure" + "\r" + 
				"POINT LABELS=Etiquettes de Points" + "\r" + "POINT INDEX=Index de Points" + "\r" + 
				"HEADER=En-tête" + "\r" + "COPY=Copier" + "\r" + "SAVE=Sauve" + "\r" + "SEND=Envoyer" + 
				"\r" + "FUNCTIONS=Fonctions" + "\r" + "ADX=ADX" + "\r" + "AVERAGE=Moyenne" + "\r" + 
				"BOLLINGER=Bollinger" + "\r" + "DIVIDE=Diviser" + "\r" + "EXP. AVERAGE=Moyenne Exp." + 
				"\r" + "EXP.MOV.AVRG.=MOyenne Mobile Exp." + "\r" + "MACD=MACD" + "\r" + "MOMENTUM=Momentum" + 
				"\r" + "MOMENTUM DIV=Momentum Div" + "\r" + "MOVING AVRG.=Moyenne Mobile" + "\r" + 
				"MULTIPLY=Multiplier" + "\r" + "R.S.I.=R.S.I." + "\r" + "ROOT MEAN SQ.=Racine carrée.S.I." + 
				"\r" + "STD.DEVIATION=Déviation Standard" + "\r" + "STOCHASTIC=Stochastic" + "\r" + 
				"SUBTRACT=Soustraire" + "\r" + "SOURCE SERIES=Séries sources" + "\r" + "TEECHART GALLERY=Galerie" + 
				"\r" + "DITHER=Correction" + "\r" + "REDUCTION=Réduction" + "\r" + "COMPRESSION=Compression" + 
				"\r" + "LZW=LZW" + "\r" + "RLE=RLE" + "\r" + "NEAREST=Le plus près" + "\r" + "FLOYD STEINBERG=Floyd Steinberg" + 
				"\r" + "STUCKI=Stucki" + "\r" + "SIERRA=Sierra" + "\r" + "JAJUNI=JaJuNI" + "\r" + 
				"STEVE ARCHE=Steve Arche" + "\r" + "BURKES=Burkes" + "\r" + "WINDOWS 20=Windows 20" + 
				"\r" + "WINDOWS 256=Windows 256" + "\r" + "WINDOWS GRAY=Gris Windows" + "\r" + 
				"GRAY SCALE=Echelle de gris" + "\r" + "NETSCAPE=Netscape" + "\r" + "QUANTIZE=Quantize" + 
				"\r" + "QUANTIZE 256=Quantize 256" + "\r" + "% QUALITY=% Qualité" + "\r" + "PERFORMANCE=Performance" + 
				"\r" + "QUALITY=Qualité" + "\r" + "SPEED=Vitesse" + "\r" + "COMPRESSION LEVEL=Niveau de compression" + 
				"\r" + "CHART TOOLS GALLERY=Galerie des outils graphiques" + "\r" + "ANNOTATION=Annotation" + 
				"\r" + "AXIS ARROWS=Axes flèchés" + "\r" + "COLOR BAND=Bande de couleur" + "\r" + 
				"COLOR LINE=Ligne de couleur" + "\r" + "DRAG MARKS=Déplacer des étiquettes" + "\r" + 
				"MARK TIPS=Etquettes" + "\r" + "NEAREST POINT=Le point le plus près" + "\r" + "ROTATE=Tourner" + 
				"\r" + "YES=Oui" + "\r" + "NO=Non" + "\r";
			}
			// The table is made active before the constants are set. A repeat call still swaps the
			// active language back to French even when the list already existed.
			TeeConst.TeeLanguage = TeeFrenchLanguage;
			// Because this runs on every call, not only the first, any message field changed
			// elsewhere since the previous call is set back to its French text here.
			TeeFrenchConstants();
		}
		/// <summary>
		/// Selects French for the whole library. It repeats the assignments already made by
		/// TeeCreateFrench and then sets the two language flags, which TeeCreateFrench alone leaves
		/// unchanged.
		/// </summary>
		public static void TeeSetFrench() {
			// This call alone already builds or reuses the list, assigns TeeConst.TeeLanguage and
			// runs TeeFrenchConstants once.
			TeeCreateFrench();
			// After TeeCreateFrench returns, TeeFrenchLanguage is not null, so this assignment and
			// the next call give the same field values that TeeCreateFrench has just set.
			TeeConst.TeeLanguage = TeeFrenchLanguage;
			TeeFrenchConstants();
			// These flags are set after the table and constants, so selecting French always leaves
			// them at these values.
			TeeConst.TeeLanguageHotKeyAtEnd = false;
			TeeConst.TeeLanguageCanUpper = true;
		}
		/// <summary>
		/// Runs at shutdown through the handler registered in the static constructor.
		/// </summary>
		public static void Finalization() {
			// FreeAndNil takes its argument by ref as an object, so the list goes through a
			// temporary variable. The result, null after the free, is copied back so a later
			// TeeCreateFrench would build a new list.
			object _temp = TeeFrenchLanguage; SysUtils.FreeAndNil(ref _temp);
			// The "as" cast yields null rather than throwing when _temp is null, so this line also
			// completes when the list was never created.
			TeeFrenchLanguage = _temp as Borland.Vcl.TStringList; 
		}
		/// <summary>
		/// The body is empty, but the static constructor still calls it after registering the
		/// finalizer. Code placed here would run once, on the class's first use, while
		/// TeeFrenchLanguage is still null.
		/// </summary>
		public static void Initialization() {
		}
	}
}

/*
 * Holds the user-facing text of the chart engine as public static string fields, plus a few
 * compile-time constants for version and naming. The static constructor sets the file extension
 * and the language state, then calls RunSetConstants, which calls TeeSetConstants to give every
 * message field its English text. TeeSetConstants reads TeeMsg_TeeExtension and two constants
 * while it runs, so the extension has to be set before that call. Each later call to
 * TeeSetConstants puts the English defaults back into every message field, overwriting text that
 * was replaced since.
 */
namespace TeeConst.Units
{
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	using System;
	using System.Collections.Generic;
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	/// <summary>
	/// Holds no instance state; everything is static. Reading one of the const members does not run
	/// the static constructor, because C# copies const values into the calling code. The first read
	/// of a static field or the first call to a static method does run it, so the message fields
	/// are filled before any caller can see them. Until then they hold null.
	/// </summary>
	public sealed class TeeConst
	{
		/// <summary>
		/// The extension is stored without a leading dot. TeeSetConstants builds three file
		/// messages from it by adding "*." in front. Changing this field later does not update
		/// those messages until TeeSetConstants runs again.
		/// </summary>
		public static string TeeMsg_TeeExtension;
		
		/// <summary>
		/// The const members are copied into every assembly that reads them. Editing a value here
		/// has no effect in other assemblies until they are recompiled.
		/// </summary>
		public const string TeeChartVersion = "8";
		
		public const string TeeVCLMinorVersion = ".06";
		
		public const string TeeVCLBuildVersion = "60902";
		
		/// <summary>
		/// This full version text is its own literal and is not built from the three version parts
		/// above. Changing a part leaves this string as it is, so both have to be edited together.
		/// </summary>
		public const string TeeMsg_Version = "TeeChart Pro v8.06.60902 .NET";
		
		/// <summary>
		/// Each doubled backslash is a C# escape, so the runtime value has single backslashes
		/// between the key segments.
		/// </summary>
		public const string TeeMsg_EditorKey = "SOFTWARE\\Steema Software\\TeeChart Pro\\Editor";
		
		public const string TeeMsg_GalleryChartName = "TeeGalleryChart";
		
		public const string TeeMsg_TeeChartIDWizard = "TeeChart.TeeChartWizard";
		
		public const string TeeMsg_TeeChartSL = "Steema Software SL";
		
		/// <summary>
		/// TeeSetConstants copies this value into TeeMsg_ThemeTeeChart. Changing it here also
		/// renames that theme label, once callers are recompiled and TeeSetConstants runs.
		/// </summary>
		public const string TeeMsg_TeeChartPalette = "TeeChart";
		
		/// <summary>
		/// TeeSetConstants copies this value into the mutable TeeMsg_DefaultFontName field. Code
		/// that reads the field then sees this font name until something else is assigned or
		/// TeeSetConstants runs again.
		/// </summary>
		public const string TeeMsg_DefaultEngFontName = "Arial";
		
		/// <summary>
		/// The file extension at the end of this address is written into the literal. It is not
		/// built from TeeMsg_TeeExtension, so changing that field does not change this value.
		/// </summary>
		public const string TeeMsg_DefaultDemoTee = "http://www.steema.example/demo.tee";
		
		/// <summary>
		/// The bracketed pattern is plain text. TeeMsg_EnterDateTime repeats the same bracketed
		/// text in its own literal instead of reading this constant, so the two have to be kept in
		/// step by hand.
		/// </summary>
		public const string TeeMsg_HHNNSS = "[hh:nn:ss]";
		
		/// <summary>
		/// This field and every other non-const message field start as null. The static constructor
		/// fills them through TeeSetConstants before any outside code can read them.
		/// </summary>
		public static string TeeMsg_Copyright;
		
		public static string TeeMsg_Test;
		
		public static string TeeMsg_LegendFirstValue;
		
		public static string TeeMsg_LegendColorWidth;
		
		public static string TeeMsg_SeriesSetDataSource;
		
		public static string TeeMsg_SeriesInvDataSource;
		
		public static string TeeMsg_FillSample;
		
		public static string TeeMsg_AxisLogDateTime;
		
		public static string TeeMsg_AxisLogNotPositive;
		
		public static string TeeMsg_AxisLabelSep;
		
		public static string TeeMsg_AxisIncrementNeg;
		
		public static string TeeMsg_AxisMinMax;
		
		public static string TeeMsg_AxisMaxMin;
		
		public static string TeeMsg_AxisLogBase;
		
		public static string TeeMsg_MaxPointsPerPage;
		
		public static string TeeMsg_3dPercent;
		
		public static string TeeMsg_CircularSeries;
		
		public static string TeeMsg_WarningHiColor;
		
		public static string TeeMsg_DefaultPercentOf;
		
		public static string TeeMsg_DefaultPercentOf2;
		
		public static string TeeMsg_DefPercentFormat;
		
		public static string TeeMsg_DefValueFormat;
		
		public static string TeeMsg_DefLogValueFormat;
		
		public static string TeeMsg_AxisTitle;
		
		public static string TeeMsg_AxisLabels;
		
		public static string TeeMsg_RefreshInterval;
		
		public static string TeeMsg_SeriesParentNoSelf;
		
		public static string TeeMsg_GalleryLine;
		
		public static string TeeMsg_GalleryPoint;
		
		public static string TeeMsg_GalleryArea;
		
		public static string TeeMsg_GalleryBar;
		
		public static string TeeMsg_GalleryHorizBar;
		
		public static string TeeMsg_Stack;
		
		public static string TeeMsg_GalleryPie;
		
		public static string TeeMsg_GalleryCircled;
		
		public static string TeeMsg_GalleryFastLine;
		
		public static string TeeMsg_GalleryHorizLine;
		
		public static string TeeMsg_PieSample1;
		
		public static string TeeMsg_PieSample2;
		
		public static string TeeMsg_PieSample3;
		
		public static string TeeMsg_PieSample4;
		
		public static string TeeMsg_PieSample5;
		
		public static string TeeMsg_PieSample6;
		
		public static string TeeMsg_PieSample7;
		
		public static string TeeMsg_PieSample8;
		
		public static string TeeMsg_GalleryLogoFont;
		
		public static string TeeMsg_Editing;
		
		public static string TeeMsg_GalleryStandard;
		
		public static string TeeMsg_GalleryExtended;
		
		public static string TeeMsg_GalleryFunctions;
		
		public static string TeeMsg_EditChart;
		
		public static string TeeMsg_PrintPreview;
		
		public static string TeeMsg_ExportChart;
		
		public static string TeeMsg_CustomAxes;
		
		public static string TeeMsg_InvalidEditorClass;
		
		public static string TeeMsg_MissingEditorClass;
		
		public static string TeeMsg_GalleryArrow;
		
		public static string TeeMsg_ExpFinish;
		
		public static string TeeMsg_ExpNext;
		
		public static string TeeMsg_GalleryGantt;
		
		public static string TeeMsg_GanttSample1;
		
		public static string TeeMsg_GanttSample2;
		
		public static string TeeMsg_GanttSample3;
		
		public static string TeeMsg_GanttSample4;
		
		public static string TeeMsg_GanttSample5;
		
		public static string TeeMsg_GanttSample6;
		
		public static string TeeMsg_GanttSample7;
		
		public static string TeeMsg_GanttSample8;
		
		public static string TeeMsg_GanttSample9;
		
		public static string TeeMsg_GanttSample10;
		
		public static string TeeMsg_ChangeSeriesTitle;
		
		public static string TeeMsg_NewSeriesTitle;
		
		public static string TeeMsg_DateTime;
		
		public static string TeeMsg_TopAxis;
		
		public static string TeeMsg_BottomAxis;
		
		public static string TeeMsg_LeftAxis;
		
		public static string TeeMsg_RightAxis;
		
		public static string TeeMsg_SureToDelete;
		
		public static string TeeMsg_DateTimeFormat;
		
		public static string TeeMsg_Default;
		
		public static string TeeMsg_ValuesFormat;
		
		public static string TeeMsg_Maximum;
		
		public static string TeeMsg_Minimum;
		
		public static string TeeMsg_DesiredIncrement;
		
		public static string TeeMsg_IncorrectMaxMinValue;
		
		public static string TeeMsg_EnterDateTime;
		
		public static string TeeMsg_SureToApply;
		
		public static string TeeMsg_SelectedSeries;
		
		public static string TeeMsg_RefreshData;
		
		public static string TeeMsg_DefaultFontSize;
		
		public static string TeeMsg_DefaultEditorSize;
		
		public static string TeeMsg_DefaultEditorHeight;
		
		public static string TeeMsg_FunctionAdd;
		
		public static string TeeMsg_FunctionSubtract;
		
		public static string TeeMsg_FunctionMultiply;
		
		public static string TeeMsg_FunctionDivide;
		
		public static string TeeMsg_FunctionHigh;
		
		public static string TeeMsg_FunctionLow;
		
		public static string TeeMsg_FunctionAverage;
		
		public static string TeeMsg_GalleryShape;
		
		public static string TeeMsg_GalleryBubble;
		
		public static string TeeMsg_FunctionNone;
		
		public static string TeeMsg_None;
		
		public static string TeeMsg_PrivateDeclarations;
		
		public static string TeeMsg_PublicDeclarations;
		
		public static string TeeMsg_DefaultFontName;
		
		public static string TeeMsg_CheckPointerSize;
		
		public static string TeeMsg_About;
		
		public static string tcAdditional;
		
		public static string tcDControls;
		
		public static string tcQReport;
		
		public static string TeeMsg_DataSet;
		
		public static string TeeMsg_AskDataSet;
		
		public static string TeeMsg_SingleRecord;
		
		public static string TeeMsg_AskDataSource;
		
		public static string TeeMsg_Summary;
		
		public static string TeeMsg_FunctionPeriod;
		
		public static string TeeMsg_WizardTab;
		
		public static string TeeMsg_TeeChartWizard;
		
		public static string TeeMsg_ClearImage;
		
		public static string TeeMsg_BrowseImage;
		
		public static string TeeMsg_WizardSureToClose;
		
		public static string TeeMsg_FieldNotFound;
		
		public static string TeeMsg_DepthAxis;
		
		public static string TeeMsg_PieOther;
		
		public static string TeeMsg_ShapeGallery1;
		
		public static string TeeMsg_ShapeGallery2;
		
		public static string TeeMsg_ValuesX;
		
		public static string TeeMsg_ValuesY;
		
		public static string TeeMsg_ValuesPie;
		
		public static string TeeMsg_ValuesBar;
		
		public static string TeeMsg_ValuesAngle;
		
		public static string TeeMsg_ValuesGanttStart;
		
		public static string TeeMsg_ValuesGanttEnd;
		
		public static string TeeMsg_ValuesGanttNextTask;
		
		public static string TeeMsg_ValuesBubbleRadius;
		
		public static string TeeMsg_ValuesArrowEndX;
		
		public static string TeeMsg_ValuesArrowEndY;
		
		public static string TeeMsg_Legend;
		
		public static string TeeMsg_Title;
		
		public static string TeeMsg_Foot;
		
		public static string TeeMsg_Period;
		
		public static string TeeMsg_PeriodRange;
		
		public static string TeeMsg_CalcPeriod;
		
		public static string TeeMsg_SmallDotsPen;
		
		public static string TeeMsg_InvalidTeeFile;
		
		public static string TeeMsg_WrongTeeFileFormat;
		
		public static string TeeMsg_EmptyTeeFile;
		
		public static string TeeMsg_ChartAxesCategoryName;
		
		public static string TeeMsg_ChartAxesCategoryDesc;
		
		public static string TeeMsg_ChartWallsCategoryName;
		
		public static string TeeMsg_ChartWallsCategoryDesc;
		
		public static string TeeMsg_ChartTitlesCategoryName;
		
		public static string TeeMsg_ChartTitlesCategoryDesc;
		
		public static string TeeMsg_Chart3DCategoryName;
		
		public static string TeeMsg_Chart3DCategoryDesc;
		
		public static string TeeMsg_CustomAxesEditor;
		
		public static string TeeMsg_Series;
		
		public static string TeeMsg_SeriesList;
		
		public static string TeeMsg_PageOfPages;
		
		public static string TeeMsg_FileSize;
		
		public static string TeeMsg_First;
		
		public static string TeeMsg_Prior;
		
		public static string TeeMsg_Next;
		
		public static string TeeMsg_Last;
		
		public static string TeeMsg_Insert;
		
		public static string TeeMsg_Delete;
		
		public static string TeeMsg_Edit;
		
		public static string TeeMsg_Post;
		
		public static string TeeMsg_Cancel;
		
		public static string TeeMsg_All;
		
		public static string TeeMsg_Index;
		
		public static string TeeMsg_Text;
		
		public static string TeeMsg_AsBMP;
		
		public static string TeeMsg_BMPFilter;
		
		public static string TeeMsg_AsEMF;
		
		public static string TeeMsg_EMFFilter;
		
		public static string TeeMsg_ExportPanelNotSet;
		
		public static string TeeMsg_Normal;
		
		public static string TeeMsg_NoBorder;
		
		public static string TeeMsg_Dotted;
		
		public static string TeeMsg_Colors;
		
		public static string TeeMsg_Filled;
		
		public static string TeeMsg_Marks;
		
		public static string TeeMsg_Stairs;
		
		public static string TeeMsg_Points;
		
		public static string TeeMsg_Height;
		
		public static string TeeMsg_Hollow;
		
		public static string TeeMsg_Point2D;
		
		public static string TeeMsg_Triangle;
		
		public static string TeeMsg_Star;
		
		public static string TeeMsg_Circle;
		
		public static string TeeMsg_DownTri;
		
		public static string TeeMsg_Cross;
		
		public static string TeeMsg_Diamond;
		
		public static string TeeMsg_NoLines;
		
		public static string TeeMsg_Stack100;
		
		public static string TeeMsg_Pyramid;
		
		public static string TeeMsg_Ellipse;
		
		public static string TeeMsg_InvPyramid;
		
		public static string TeeMsg_Sides;
		
		public static string TeeMsg_SideAll;
		
		public static string TeeMsg_Patterns;
		
		public static string TeeMsg_Exploded;
		
		public static string TeeMsg_Shadow;
		
		public static string TeeMsg_SemiPie;
		
		public static string TeeMsg_Rectangle;
		
		public static string TeeMsg_VertLine;
		
		public static string TeeMsg_HorizLine;
		
		public static string TeeMsg_Line;
		
		public static string TeeMsg_Cube;
		
		public static string TeeMsg_DiagCross;
		
		public static string TeeMsg_CanNotFindTempPath;
		
		public static string TeeMsg_CanNotCreateTempChart;
		
		public static string TeeMsg_CanNotEmailChart;
		
		public static string TeeMsg_SeriesDelete;
		
		public static string TeeMsg_NoSeriesSelected;
		
		public static string TeeMsg_CannotLoadChartFromURL;
		
		public static string TeeMsg_CannotLoadSeriesDataFromURL;
		
		public static string TeeMsg_AsJPEG;
		
		public static string TeeMsg_JPEGFilter;
		
		public static string TeeMsg_AsGIF;
		
		public static string TeeMsg_GIFFilter;
		
		public static string TeeMsg_AsPNG;
		
		public static string TeeMsg_PNGFilter;
		
		public static string TeeMsg_AsPCX;
		
		public static string TeeMsg_PCXFilter;
		
		public static string TeeMsg_AsVML;
		
		public static string TeeMsg_VMLFilter;
		
		public static string TeeMsg_AskLanguage;
		
		public static string TeeMsg_TextFile;
		
		public static string TeeMsg_Gradient;
		
		public static string TeeMsg_WantToSave;
		
		public static string TeeMsg_NativeFilter;
		
		public static string TeeMsg_Property;
		
		public static string TeeMsg_Value;
		
		public static string TeeMsg_Yes;
		
		public static string TeeMsg_No;
		
		public static string TeeMsg_Image;
		
		public static string TeeMsg_FunctionCustom;
		
		public static string TeeMsg_AsPDF;
		
		public static string TeeMsg_PDFFilter;
		
		public static string TeeMsg_AsPS;
		
		public static string TeeMsg_PSFilter;
		
		public static string TeeMsg_GalleryHorizArea;
		
		public static string TeeMsg_SelfStack;
		
		public static string TeeMsg_DarkPen;
		
		public static string TeeMsg_SelectFolder;
		
		public static string TeeMsg_BDEAlias;
		
		public static string TeeMsg_ADOConnection;
		
		public static string TeeMsg_Apply;
		
		public static string TeeMsg_AddNewGroup;
		
		public static string TeeMsg_ChangeGroupName;
		
		public static string TeeMsg_GroupName;
		
		public static string TeeMsg_FunctionMedian;
		
		public static string TeeMsg_FunctionMode;
		
		public static string TeeMsg_Options;
		
		public static string TeeMsg_DepthTopAxis;
		
		public static string TeeMsg_View2D;
		
		public static string TeeMsg_Outline;
		
		public static string TeeMsg_TextFilter1;
		
		public static string TeeMsg_TextFilter2;
		
		public static string TeeMsg_TextFilter3;
		
		public static string TeeMsg_TextFilter4;
		
		public static string TeeMsg_TextFilter5;
		
		public static string TeeMsg_XMLFilter;
		
		public static string TeeMsg_HTMLFilter;
		
		public static string TeeMsg_ExcelFilter;
		
		public static string TeeMsg_ViewOrthoRight;
		
		public static string TeeMsg_ViewOrthoLeft;
		
		public static string TeeMsg_View3DFront;
		
		public static string TeeMsg_View3DRight;
		
		public static string TeeMsg_View3DLeft;
		
		public static string TeeMsg_AsSVG;
		
		public static string TeeMsg_SVGFilter;
		
		public static string TeeMsg_SubTitle;
		
		public static string TeeMsg_SubFoot;
		
		public static string TeeMsg_FunctionSubset;
		
		public static string TeeMsg_Hexagon;
		
		public static string TeeMsg_AntiAlias;
		
		public static string TeeMsg_Percent;
		
		public static string TeeMsg_Smooth;
		
		public static string TeeMsg_Blur;
		
		public static string TeeMsg_Width;
		
		public static string TeeMsg_Resize;
		
		public static string TeeMsg_Left;
		
		public static string TeeMsg_Top;
		
		public static string TeeMsg_Crop;
		
		public static string TeeMsg_Invert;
		
		public static string TeeMsg_GrayScale;
		
		public static string TeeMsg_Mosaic;
		
		public static string TeeMsg_Flip;
		
		public static string TeeMsg_Reverse;
		
		public static string TeeMsg_Brightness;
		
		public static string TeeMsg_Color;
		
		public static string TeeMsg_HueLumSat;
		
		public static string TeeMsg_Sharpen;
		
		public static string TeeMsg_GammaCorrection;
		
		public static string TeeMsg_Emboss;
		
		public static string TeeMsg_Contrast;
		
		public static string TeeMsg_Rotate;
		
		public static string TeeMsg_Back;
		
		public static string TeeMsg_Autosize;
		
		public static string TeeMsg_Mirror;
		
		public static string TeeMsg_Columns;
		
		public static string TeeMsg_Rows;
		
		public static string TeeMsg_Tile;
		
		public static string TeeMsg_Bevel;
		
		public static string TeeMsg_Zoom;
		
		public static string TeeMsg_ThemeDefault;
		
		public static string TeeMsg_ThemeTeeChart;
		
		public static string TeeMsg_ThemeExcel;
		
		public static string TeeMsg_ThemeVictorian;
		
		public static string TeeMsg_ThemePastels;
		
		public static string TeeMsg_ThemeSolid;
		
		public static string TeeMsg_ThemeClassic;
		
		public static string TeeMsg_ThemeWeb;
		
		public static string TeeMsg_ThemeModern;
		
		public static string TeeMsg_ThemeRainbow;
		
		public static string TeeMsg_ThemeWinXP;
		
		public static string TeeMsg_ThemeMacOS;
		
		public static string TeeMsg_ThemeWinVista;
		
		public static string TeeMsg_ThemeGrayScale;
		
		public static string TeeMsg_ThemeOpera;
		
		public static string TeeMsg_ThemeWarm;
		
		public static string TeeMsg_ThemeCool;
		
		public static string TeeMsg_MenuFilters;
		
		public static string TeeMsg_CrossTab;
		
		public static string TeeMsg_DBSumEditCaption;
		
		public static string TeeMsg_AsFlex;
		
		public static string TeeMsg_FlexFilter;
		
		public static string TeeMsg_AsXAML;
		
		public static string TeeMsg_XAMLFilter;
		
		public static string TeeMsg_SelectTmpFolder;
		
		public static string TeeMsg_PathAdobeFlexCompiler;
		
		public static string TeePolarDegreeSymbol;
		
		public static string TeeMsg_NewChart;
		
		public static string TeeMsg_RenameChart;
		
		public static string TeeMsg_ChartName;
		
		public static string TeeMsg_SelectTextFile;
		
		public static string TeeMsg_SaveTextFile;
		
		public static string TeeMsg_RecordVideo;
		
		/// <summary>
		/// Because the field is readonly, only this type's static constructor can assign it. That
		/// constructor sets it to null.
		/// </summary>
		public static readonly TStringList TeeEnglishLanguage;
		
		/// <summary>
		/// Unlike TeeEnglishLanguage, this field can be reassigned by any code. The static
		/// constructor starts it at null, so readers must handle null.
		/// </summary>
		public static TStringList TeeLanguage;
		
		/// <summary>
		/// The static constructor starts this flag at false, the same as the default value of a
		/// bool.
		/// </summary>
		public static bool TeeLanguageHotKeyAtEnd;
		
		/// <summary>
		/// This is the only flag the static constructor sets to a value other than the default:
		/// true.
		/// </summary>
		public static bool TeeLanguageCanUpper;
		
		/// <summary>
		/// Runs once per application domain, before the first access to a static field or method of
		/// this type. It does not run when only const members are read. The order of its steps
		/// matters for the text that TeeSetConstants builds.
		/// </summary>
		static TeeConst()
		{
			// This assignment must come before RunSetConstants. TeeSetConstants concatenates this
			// value into three messages. If it were still null at that point, C# concatenation
			// would treat null as empty and produce "Invalid Chart in *. file" with no extension.
			TeeMsg_TeeExtension = "tee";
			// This is the only place the readonly field can be assigned. Because it is set to null
			// here, the field stays null afterwards.
			TeeEnglishLanguage = null;
			TeeLanguage = null;
			TeeLanguageHotKeyAtEnd = false;
			TeeLanguageCanUpper = true;
			// Filling the message fields is the last step, so the extension and language fields
			// already hold their starting values when TeeSetConstants runs.
			RunSetConstants();
		}
		
		/// <summary>
		/// Assigns the English default to every non-const message field, one statement per field.
		/// It only overwrites values and never reads a field that it sets itself. Because of that,
		/// calling it several times gives the same result each time. The only inputs are
		/// TeeMsg_TeeExtension, TeeMsg_DefaultEngFontName and TeeMsg_TeeChartPalette. Any caller
		/// can run it at any time to reset the text to English, which discards localized or custom
		/// strings assigned earlier.
		/// </summary>
		public static void TeeSetConstants()
		{
			// The literal holds a non-ASCII symbol. The source file's encoding must keep that
			// character, or the runtime text changes.
			TeeMsg_Copyright = "© 1995-2009 by Steema Software";
			TeeMsg_Test = "Test...";
			TeeMsg_LegendFirstValue = "First Legend Value must be > 0";
			TeeMsg_LegendColorWidth = "Legend Color Width must be > 0%";
			TeeMsg_SeriesSetDataSource = "No ParentChart to validate DataSource";
			// The %s and %d placeholders in these messages follow the Delphi-style format
			// convention, not .NET composite formatting. string.Format leaves %s unchanged, so
			// these strings need a formatter that understands % specifiers.
			TeeMsg_SeriesInvDataSource = "No valid DataSource: %s";
			TeeMsg_FillSample = "FillSampleValues NumValues must be > 0";
			TeeMsg_AxisLogDateTime = "DateTime Axis cannot be Logarithmic";
			TeeMsg_AxisLogNotPositive = "Logarithmic Axis Min and Max values should be >= 0";
			TeeMsg_AxisLabelSep = "Labels Separation % must be greater than 0";
			TeeMsg_AxisIncrementNeg = "Axis increment must be >= 0";
			TeeMsg_AxisMinMax = "Axis Minimum Value must be <= Maximum";
			TeeMsg_AxisMaxMin = "Axis Maximum Value must be >= Minimum";
			TeeMsg_AxisLogBase = "Axis Logarithmic Base should be <> 1 and > 0";
			TeeMsg_MaxPointsPerPage = "MaxPointsPerPage must be >= 0";
			// Two %d placeholders are filled in order. The first argument is the lower bound and
			// the second is the upper bound. For 0 and 100 the text reads "between 0 and 100".
			TeeMsg_3dPercent = "3D effect percent must be between %d and %d";
			TeeMsg_CircularSeries = "Circular Series dependences are not allowed";
			TeeMsg_WarningHiColor = "16k Color or greater required to get better look";
			// The two %s arguments are filled in order. For "A" and "B" this gives "A of B".
			TeeMsg_DefaultPercentOf = "%s of %s";
			// This is the same text as the line above, but the carriage return starts "of %s" on a
			// second line when the text is drawn.
			TeeMsg_DefaultPercentOf2 = "%s\rof %s";
			// This is a numeric format pattern, not display text. The # digits are optional, the 0
			// digit is always shown, and the literal % sign appears in the output.
			TeeMsg_DefPercentFormat = "##0.## %";
			// This pattern adds group separators and shows at most three decimals. Under a culture
			// that groups with commas and uses a dot for decimals, 1234.5 formats as "1,234.5" and
			// 2 formats as "2".
			TeeMsg_DefValueFormat = "#,##0.###";
			// The quoted x10 is copied into the output literally. E+0 makes the value formatted in
			// exponent notation with an explicit sign.
			TeeMsg_DefLogValueFormat = "#.0 \"x10\" E+0";
			TeeMsg_AxisTitle = "Axis Title";
			TeeMsg_AxisLabels = "Axis Labels";
			// Ranges named in messages like this one are only text. Whatever code raises the
			// message must check the actual limits itself.
			TeeMsg_RefreshInterval = "Refresh Interval must be between 0 and 60";
			TeeMsg_SeriesParentNoSelf = "Series.ParentChart is not myself!";
			TeeMsg_GalleryLine = "Line";
			TeeMsg_GalleryPoint = "Point";
			TeeMsg_GalleryArea = "Area";
			TeeMsg_GalleryBar = "Bar";
			// The carriage return splits this gallery caption into two lines. The same pattern is
			// used for horizontal line and horizontal area.
			TeeMsg_GalleryHorizBar = "Horizontal\rBar";
			TeeMsg_Stack = "Stack";
			TeeMsg_GalleryPie = "Pie";
			TeeMsg_GalleryCircled = "Circled";
			TeeMsg_GalleryFastLine = "Fast Line";
			TeeMsg_GalleryHorizLine = "Horizontal\rLine";
			TeeMsg_PieSample1 = "Cars";
			TeeMsg_PieSample2 = "Phones";
			TeeMsg_PieSample3 = "Tables";
			TeeMsg_PieSample4 = "Monitors";
			TeeMsg_PieSample5 = "Lamps";
			TeeMsg_PieSample6 = "Keyboards";
			TeeMsg_PieSample7 = "Bikes";
			TeeMsg_PieSample8 = "Chairs";
			TeeMsg_GalleryLogoFont = "Courier New";
			TeeMsg_Editing = "Editing %s";
			TeeMsg_GalleryStandard = "Standard";
			TeeMsg_GalleryExtended = "Extended";
			TeeMsg_GalleryFunctions = "Functions";
			// The & marks the next letter as the keyboard accelerator in VCL captions. It is not
			// shown as a character, so when translating, keep exactly one & before a letter that
			// does not clash with other captions on the same menu.
			TeeMsg_EditChart = "E&dit Chart...";
			TeeMsg_PrintPreview = "&Print Preview...";
			TeeMsg_ExportChart = "E&xport Chart...";
			TeeMsg_CustomAxes = "Custom Axes...";
			// Both %s placeholders are filled in order. The first names the item and the second
			// names the rejected editor class, so the arguments must be passed in that order.
			TeeMsg_InvalidEditorClass = "%s: Invalid Editor Class: %s";
			TeeMsg_MissingEditorClass = "%s: has no Editor Dialog";
			TeeMsg_GalleryArrow = "Arrow";
			TeeMsg_ExpFinish = "&Finish";
			TeeMsg_ExpNext = "&Next >";
			TeeMsg_GalleryGantt = "Gantt";
			TeeMsg_GanttSample1 = "Design";
			TeeMsg_GanttSample2 = "Prototyping";
			TeeMsg_GanttSample3 = "Development";
			TeeMsg_GanttSample4 = "Sales";
			TeeMsg_GanttSample5 = "Marketing";
			TeeMsg_GanttSample6 = "Testing";
			TeeMsg_GanttSample7 = "Manufac.";
			TeeMsg_GanttSample8 = "Debugging";
			TeeMsg_GanttSample9 = "New Version";
			TeeMsg_GanttSample10 = "Banking";
			TeeMsg_ChangeSeriesTitle = "Change Series Title";
			TeeMsg_NewSeriesTitle = "New Series Title:";
			TeeMsg_DateTime = "DateTime";
			TeeMsg_TopAxis = "Top Axis";
			TeeMsg_BottomAxis = "Bottom Axis";
			TeeMsg_LeftAxis = "Left Axis";
			TeeMsg_RightAxis = "Right Axis";
			TeeMsg_SureToDelete = "Delete %s ?";
			TeeMsg_DateTimeFormat = "DateTime For&mat:";
			TeeMsg_Default = "Default";
			TeeMsg_ValuesFormat = "Values For&mat:";
			TeeMsg_Maximum = "Maximum";
			TeeMsg_Minimum = "Minimum";
			TeeMsg_DesiredIncrement = "Desired %s Increment";
			TeeMsg_IncorrectMaxMinValue = "Incorrect value. Reason: %s";
			// The bracketed part is typed out again here rather than built from TeeMsg_HHNNSS.
			// Editing either one does not change the other.
			TeeMsg_EnterDateTime = "Enter [Number of Days] [hh:nn:ss]";
			TeeMsg_SureToApply = "Apply Changes ?";
			TeeMsg_SelectedSeries = "(Selected Series)";
			TeeMsg_RefreshData = "&Refresh Data";
			// These three values are numbers kept as text. Code that uses them as sizes has to
			// convert them first, and translated text for these fields has to stay numeric so that
			// conversion still succeeds.
			TeeMsg_DefaultFontSize = "8";
			TeeMsg_DefaultEditorSize = "414";
			TeeMsg_DefaultEditorHeight = "347";
			TeeMsg_FunctionAdd = "Add";
			TeeMsg_FunctionSubtract = "Subtract";
			TeeMsg_FunctionMultiply = "Multiply";
			TeeMsg_FunctionDivide = "Divide";
			TeeMsg_FunctionHigh = "High";
			TeeMsg_FunctionLow = "Low";
			TeeMsg_FunctionAverage = "Average";
			TeeMsg_GalleryShape = "Shape";
			TeeMsg_GalleryBubble = "Bubble";
			// The field name says None, but the text it gets is "Copy". Code that shows this field
			// displays "Copy".
			TeeMsg_FunctionNone = "Copy";
			TeeMsg_None = "(none)";
			TeeMsg_PrivateDeclarations = "{ Private declarations }";
			TeeMsg_PublicDeclarations = "{ Public declarations }";
			// The font name is copied from the const when this method runs. A later change to the
			// field affects only this field; the const keeps its value.
			TeeMsg_DefaultFontName = TeeMsg_DefaultEngFontName;
			TeeMsg_CheckPointerSize = "Pointer size must be greater than zero";
			TeeMsg_About = "Abo&ut TeeChart...";
			tcAdditional = "Additional";
			tcDControls = "Data Controls";
			tcQReport = "QReport";
			TeeMsg_DataSet = "Dataset";
			TeeMsg_AskDataSet = "&Dataset:";
			TeeMsg_SingleRecord = "Single Record";
			TeeMsg_AskDataSource = "&DataSource:";
			TeeMsg_Summary = "Summary";
			TeeMsg_FunctionPeriod = "Function Period should be >= 0";
			TeeMsg_WizardTab = "Business";
			TeeMsg_TeeChartWizard = "TeeChart Wizard";
			TeeMsg_ClearImage = "Clea&r";
			TeeMsg_BrowseImage = "B&rowse...";
			TeeMsg_WizardSureToClose = "Are you sure that you want to close the TeeChart Wizard ?";
			TeeMsg_FieldNotFound = "Field %s does not exist";
			TeeMsg_DepthAxis = "Depth Right";
			TeeMsg_PieOther = "Other";
			TeeMsg_ShapeGallery1 = "abc";
			TeeMsg_ShapeGallery2 = "123";
			TeeMsg_ValuesX = "X";
			TeeMsg_ValuesY = "Y";
			TeeMsg_ValuesPie = "Pie";
			TeeMsg_ValuesBar = "Bar";
			TeeMsg_ValuesAngle = "Angle";
			TeeMsg_ValuesGanttStart = "Start";
			TeeMsg_ValuesGanttEnd = "End";
			TeeMsg_ValuesGanttNextTask = "NextTask";
			TeeMsg_ValuesBubbleRadius = "Radius";
			TeeMsg_ValuesArrowEndX = "EndX";
			TeeMsg_ValuesArrowEndY = "EndY";
			TeeMsg_Legend = "Legend";
			TeeMsg_Title = "Title";
			TeeMsg_Foot = "Footer";
			TeeMsg_Period = "Period";
			TeeMsg_PeriodRange = "Period range";
			TeeMsg_CalcPeriod = "Calculate %s every:";
			TeeMsg_SmallDotsPen = "Small Dots";
			// The extension is read at the moment this method runs. With the value "tee" set by
			// the static constructor, the three messages become "Invalid Chart in *.tee file",
			// "Wrong *.tee file format" and "Empty *.tee file".
			TeeMsg_InvalidTeeFile = "Invalid Chart in *." + TeeMsg_TeeExtension + " file";
			TeeMsg_WrongTeeFileFormat = "Wrong *." + TeeMsg_TeeExtension + " file format";
			TeeMsg_EmptyTeeFile = "Empty *." + TeeMsg_TeeExtension + " file";
			TeeMsg_ChartAxesCategoryName = "Chart Axes";
			TeeMsg_ChartAxesCategoryDesc = "Chart Axes properties and events";
			TeeMsg_ChartWallsCategoryName = "Chart Walls";
			TeeMsg_ChartWallsCategoryDesc = "Chart Walls properties and events";
			TeeMsg_ChartTitlesCategoryName = "Chart Titles";
			TeeMsg_ChartTitlesCategoryDesc = "Chart Titles properties and events";
			TeeMsg_Chart3DCategoryName = "Chart 3D";
			TeeMsg_Chart3DCategoryDesc = "Chart 3D properties and events";
			// The value ends with a space. Trimming it would change any text that is built by
			// appending to it.
			TeeMsg_CustomAxesEditor = "Custom ";
			TeeMsg_Series = "Series";
			TeeMsg_SeriesList = "Series...";
			// The first %d is the current page and the second is the total. For 2 and 5 this gives
			// "Page 2 of 5".
			TeeMsg_PageOfPages = "Page %d of %d";
			TeeMsg_FileSize = "%d bytes";
			TeeMsg_First = "First";
			TeeMsg_Prior = "Prior";
			TeeMsg_Next = "Next";
			TeeMsg_Last = "Last";
			TeeMsg_Insert = "Insert";
			TeeMsg_Delete = "Delete";
			TeeMsg_Edit = "Edit";
			TeeMsg_Post = "Post";
			TeeMsg_Cancel = "Cancel";
			TeeMsg_All = "(all)";
			TeeMsg_Index = "Index";
			TeeMsg_Text = "Text";
			TeeMsg_AsBMP = "as &Bitmap";
			// File dialog filters come in description|pattern pairs separated by a vertical bar.
			// This value holds one pair; a translation may change the description part but must
			// keep the bar and the pattern.
			TeeMsg_BMPFilter = "Bitmaps (*.bmp)|*.bmp";
			TeeMsg_AsEMF = "as &Metafile";
			// This filter holds two pairs, so the dialog lists two choices. The bar count must
			// stay odd: three bars, four segments.
			TeeMsg_EMFFilter = "Enhanced Metafiles (*.emf)|*.emf|Metafiles (*.wmf)|*.wmf";
			TeeMsg_ExportPanelNotSet = "Panel property is not set in Export format";
			TeeMsg_Normal = "Normal";
			TeeMsg_NoBorder = "No Border";
			TeeMsg_Dotted = "Dotted";
			TeeMsg_Colors = "Colors";
			TeeMsg_Filled = "Filled";
			TeeMsg_Marks = "Marks";
			TeeMsg_Stairs = "Stairs";
			TeeMsg_Points = "Points";
			TeeMsg_Height = "Height";
			TeeMsg_Hollow = "Hollow";
			TeeMsg_Point2D = "Point 2D";
			TeeMsg_Triangle = "Triangle";
			TeeMsg_Star = "Star";
			TeeMsg_Circle = "Circle";
			TeeMsg_DownTri = "Down Tri.";
			TeeMsg_Cross = "Cross";
			TeeMsg_Diamond = "Diamond";
			TeeMsg_NoLines = "No Lines";
			TeeMsg_Stack100 = "Stack 100%";
			TeeMsg_Pyramid = "Pyramid";
			TeeMsg_Ellipse = "Ellipse";
			TeeMsg_InvPyramid = "Inv. Pyramid";
			TeeMsg_Sides = "Sides";
			TeeMsg_SideAll = "Side All";
			TeeMsg_Patterns = "Patterns";
			TeeMsg_Exploded = "Exploded";
			TeeMsg_Shadow = "Shadow";
			TeeMsg_SemiPie = "Semi Pie";
			TeeMsg_Rectangle = "Rectangle";
			TeeMsg_VertLine = "Vert.Line";
			TeeMsg_HorizLine = "Horiz.Line";
			TeeMsg_Line = "Line";
			TeeMsg_Cube = "Cube";
			TeeMsg_DiagCross = "Diag.Cross";
			TeeMsg_CanNotFindTempPath = "Can not find Temp folder";
			TeeMsg_CanNotCreateTempChart = "Can not create Temp file";
			// The single %d receives a numeric error code from the mail call.
			TeeMsg_CanNotEmailChart = "Can not email TeeChart. Mapi Error: %d";
			// The first %d is the rejected index and the second is the highest valid index. With 7
			// and 4 the text reads "ValueIndex 7 out of bounds (0 to 4)."
			TeeMsg_SeriesDelete = "Series Delete: ValueIndex %d out of bounds (0 to %d).";
			TeeMsg_NoSeriesSelected = "No Series selected";
			// Argument order is the number first, then the text. An integer error code fills %d
			// and the address fills %s. Passing them the other way round does not match the
			// specifiers.
			TeeMsg_CannotLoadChartFromURL = "Error code: %d downloading Chart from URL: %s";
			TeeMsg_CannotLoadSeriesDataFromURL = "Error code: %d downloading Series data from URL: %s";
			TeeMsg_AsJPEG = "as &JPEG";
			TeeMsg_JPEGFilter = "JPEG files (*.jpg)|*.jpg";
			TeeMsg_AsGIF = "as &GIF";
			TeeMsg_GIFFilter = "GIF files (*.gif)|*.gif";
			TeeMsg_AsPNG = "as &PNG";
			TeeMsg_PNGFilter = "PNG files (*.png)|*.png";
			TeeMsg_AsPCX = "as PC&X";
			TeeMsg_PCXFilter = "PCX files (*.pcx)|*.pcx";
			TeeMsg_AsVML = "as &VML (HTM)";
			TeeMsg_VMLFilter = "VML files (*.htm)|*.htm";
			TeeMsg_AskLanguage = "&Language...";
			TeeMsg_TextFile = "Text File";
			TeeMsg_Gradient = "Gradient";
			TeeMsg_WantToSave = "Do you want to save %s?";
			TeeMsg_NativeFilter = "TeeChart files";
			TeeMsg_Property = "Property";
			TeeMsg_Value = "Value";
			TeeMsg_Yes = "Yes";
			TeeMsg_No = "No";
			TeeMsg_Image = "(image)";
			TeeMsg_FunctionCustom = "y = f(x)";
			TeeMsg_AsPDF = "as &PDF";
			TeeMsg_PDFFilter = "PDF files (*.pdf)|*.pdf";
			TeeMsg_AsPS = "as PostScript";
			TeeMsg_PSFilter = "PostScript files (*.eps)|*.eps";
			TeeMsg_GalleryHorizArea = "Horizontal\rArea";
			TeeMsg_SelfStack = "Self Stacked";
			TeeMsg_DarkPen = "Dark Border";
			TeeMsg_SelectFolder = "Select database folder";
			TeeMsg_BDEAlias = "&Alias:";
			TeeMsg_ADOConnection = "&Connection:";
			TeeMsg_Apply = "&Apply";
			TeeMsg_AddNewGroup = "Add new group";
			TeeMsg_ChangeGroupName = "Change group name";
			TeeMsg_GroupName = "Group name:";
			TeeMsg_FunctionMedian = "Median";
			TeeMsg_FunctionMode = "Mode";
			TeeMsg_Options = "&Options...";
			TeeMsg_DepthTopAxis = "Depth Top";
			TeeMsg_View2D = "2D";
			TeeMsg_Outline = "Outline";
			// The five text filters each hold one description|pattern pair. Four of them share the
			// same .txt pattern and differ only in their description, so the description alone
			// tells the dialog choices apart.
			TeeMsg_TextFilter1 = "Space delimited text files (*.txt)|*.txt";
			TeeMsg_TextFilter2 = "Tab delimited text files (*.txt)|*.txt";
			TeeMsg_TextFilter3 = "Comma delimited text files (*.csv)|*.csv";
			TeeMsg_TextFilter4 = "Colon delimited text files (*.txt)|*.txt";
			TeeMsg_TextFilter5 = "Custom delimited text files (*.txt)|*.txt";
			TeeMsg_XMLFilter = "XML files (*.xml)|*.xml";
			TeeMsg_HTMLFilter = "HTML files (*.htm)|*.htm";
			TeeMsg_ExcelFilter = "Microsoft Excel files (*.xls)|*.xls";
			TeeMsg_ViewOrthoRight = "Ortho Right";
			TeeMsg_ViewOrthoLeft = "Ortho Left";
			TeeMsg_View3DFront = "3D Front";
			TeeMsg_View3DRight = "3D Right";
			TeeMsg_View3DLeft = "3D Left";
			TeeMsg_AsSVG = "as &SVG";
			TeeMsg_SVGFilter = "SVG files (*.svg)|*.svg";
			TeeMsg_SubTitle = "SubTitle";
			TeeMsg_SubFoot = "SubFoot";
			TeeMsg_FunctionSubset = "Subset";
			TeeMsg_Hexagon = "Hexagon";
			TeeMsg_AntiAlias = "Antialias";
			TeeMsg_Percent = "Percent";
			TeeMsg_Smooth = "Smooth";
			TeeMsg_Blur = "Blur";
			TeeMsg_Width = "Width";
			TeeMsg_Resize = "Resize";
			TeeMsg_Left = "Left";
			TeeMsg_Top = "Top";
			TeeMsg_Crop = "Crop";
			TeeMsg_Invert = "Invert";
			TeeMsg_GrayScale = "Gray scale";
			TeeMsg_Mosaic = "Mosaic";
			TeeMsg_Flip = "Flip";
			TeeMsg_Reverse = "Reverse";
			TeeMsg_Brightness = "Brightness";
			TeeMsg_Color = "Color";
			TeeMsg_HueLumSat = "Hue,Lum,Sat";
			TeeMsg_Sharpen = "Sharpen";
			TeeMsg_GammaCorrection = "Gamma correction";
			TeeMsg_Emboss = "Emboss";
			TeeMsg_Contrast = "Contrast";
			TeeMsg_Rotate = "Rotate";
			TeeMsg_Back = "Back";
			TeeMsg_Autosize = "Autosize";
			TeeMsg_Mirror = "Mirror";
			TeeMsg_Columns = "Columns";
			TeeMsg_Rows = "Rows";
			TeeMsg_Tile = "Tile";
			TeeMsg_Bevel = "Bevel";
			TeeMsg_Zoom = "Zoom";
			// The text is the same as TeeMsg_Default, but it is a separate field, so replacing one
			// does not change the other.
			TeeMsg_ThemeDefault = "Default";
			// The theme label is copied from the palette constant when this method runs. A later
			// assignment to this field does not affect the constant.
			TeeMsg_ThemeTeeChart = TeeMsg_TeeChartPalette;
			TeeMsg_ThemeExcel = "Excel";
			TeeMsg_ThemeVictorian = "Victorian";
			TeeMsg_ThemePastels = "Pastels";
			TeeMsg_ThemeSolid = "Solid";
			TeeMsg_ThemeClassic = "Classic";
			TeeMsg_ThemeWeb = "Web";
			TeeMsg_ThemeModern = "Modern";
			TeeMsg_ThemeRainbow = "Rainbow";
			TeeMsg_ThemeWinXP = "Win. XP";
			TeeMsg_ThemeMacOS = "Mac OS";
			TeeMsg_ThemeWinVista = "Win. Vista";
			// The text is the same as TeeMsg_GrayScale, which is set earlier, but each field can
			// be replaced on its own.
			TeeMsg_ThemeGrayScale = "Gray scale";
			TeeMsg_ThemeOpera = "Opera";
			TeeMsg_ThemeWarm = "Warm";
			TeeMsg_ThemeCool = "Cool";
			TeeMsg_MenuFilters = "&Filters...";
			TeeMsg_CrossTab = "CrossTab";
			TeeMsg_DBSumEditCaption = "Summary properties";
			TeeMsg_AsFlex = "as Flex (Flash)";
			TeeMsg_FlexFilter = "Flex Flash files (*.mxml)|*.mxml";
			TeeMsg_AsXAML = "as XAML (WPF)";
			TeeMsg_XAMLFilter = "XAML files (*.xaml)|*.xaml";
			TeeMsg_SelectTmpFolder = "Select temporary folder";
			TeeMsg_PathAdobeFlexCompiler = "Select folder with Adobe Flex mxmlc.exe compiler";
			// The literal is a single non-ASCII degree character, so the source file's encoding
			// has to preserve it.
			TeePolarDegreeSymbol = "°";
			TeeMsg_NewChart = "New Chart";
			TeeMsg_RenameChart = "Rename Chart";
			TeeMsg_ChartName = "Chart Name:";
			TeeMsg_SelectTextFile = "Select text file";
			TeeMsg_SaveTextFile = "Save as text file";
			// This is the final assignment. A new message field added to the class also needs an
			// assignment in this method, or it stays null after the static constructor runs.
			TeeMsg_RecordVideo = "&Record Video !";
		}
		
		/// <summary>
		/// Does nothing but call TeeSetConstants. The static constructor reaches the message
		/// defaults only through this method.
		/// </summary>
		public static void RunSetConstants()
		{
			// Every message field is overwritten, so calling this after startup also discards any
			// text assigned since.
			TeeSetConstants();
		}
	}
}

/*
 * Holds the chart unit's shared static state and its helpers for series, functions and tools. The
 * static constructor fills the theme color arrays, forces the static constructors of the units it
 * depends on, registers Finalization as this unit's finalize handler, and last calls
 * InitializeChartDefaults to build the series-type, tool-type and palette registries. Registration
 * helpers add entries to TeeSeriesTypes and TeeToolTypes, creating each list on demand through
 * CheckTeeSeriesTypes or CheckTeeToolTypes. Series helpers build on one another: CloneChartSeries
 * and ChangeSeriesType both go through CreateNewSeries, and ChangeSeriesType then uses
 * AssignSeries to move links, tools and the chart slot to the new series before freeing the old
 * one. PaintSeriesLegend draws one series' legend symbol onto any canvas, borrowing or creating a
 * chart when the series has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Chart.Units;
using TeCanvas;
using TeCanvas.Units;
using TeEngine;
using TeeConst.Units;
using TeeHtml.Units;
using TeeProcs.Units;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.Classes;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.ExtCtrls;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.Math;
using static Borland.Vcl.Units.Menus;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Types;
using static Borland.Vcl.Units.Windows;
using static Chart.Units.Chart;
using static TeCanvas.Units.TeCanvas;
using static TeeConst.Units.TeeConst;
using static TeeHtml.Units.TeeHtml;
using static TeeProcs.Units.TeeProcs;
using static TeEngine.Units.TeEngine;

namespace Chart.Units
{
    public sealed partial class Chart
    {
        /// <summary>"TeeFunction" is the default function name for every new function created.</summary>
        public const string TeeMsg_DefaultFunctionName = "TeeFunction";

        /// <summary>new serie names created are of this type. "Serie1", "Serie2", etc.</summary>
        public const string TeeMsg_DefaultSeriesName = "Series";

        /// <summary>New tools created are of this type. "ChartTool1", "ChartTool2", etc.</summary>
        public const string TeeMsg_DefaultToolName = "ChartTool";

        /// <summary>Tab in Palette bar for new TeeCharts components</summary>
        public const string ChartComponentPalette = "TeeChart";

        /// <summary>De maximum value for the legend columns.</summary>
        public const byte TeeMaxLegendColumns = 2;

        /// <summary>Is the default width of the serie&apos;s legend symbol</summary>
        public const byte TeeDefaultLegendSymbolWidth = 20;

        public const byte TeeTitleFootDistance = 5;

        /// <summary>
        /// Set to 3 by the static constructor. It is a plain mutable static, so a change made
        /// anywhere applies process-wide.
        /// </summary>
        public static double AnimatedZoomFactor;

        /// <summary>En los charts, el keyboard de scrolling use Home &amp; Arrow keys.</summary>
        public static Borland.Vcl.TShiftState TeeScrollKeyShift;

        /// <summary>Asignando TeeUseMouseWheel to TRUE se TChart scroll with MouseWheel.</summary>
        public static bool TeeUseMouseWheel;

        /// <summary>¿Dónde se almacena la lista de patrones de color predefinidos.</summary>
        public static TColorPalettes ColorPalettes;

        /// <summary>
        /// All registered Series types are stored in the TeeSeriesTypes variable.
        /// </summary>
        public static TTeeSeriesTypes TeeSeriesTypes;

        /// <summary>All registered Tools types are stored in the TeeToolTypes variable.</summary>
        public static TTeeToolTypes TeeToolTypes;

        /// <summary>
        /// Predefined Themed color sets to customize and create interesting Charts
        /// </summary>
        public static readonly TColor[] ExcelPalette;

        /// <summary>
        /// Like every palette array here, only the array reference is readonly. Writing to an
        /// element changes that palette for all code that reads it.
        /// </summary>
        public static readonly TColor[] VictorianPalette;

        public static readonly TColor[] PastelsPalette;

        public static readonly TColor[] SolidPalette;

        public static readonly TColor[] ClassicPalette;

        public static readonly TColor[] WebPalette;

        public static readonly TColor[] ModernPalette;

        public static readonly TColor[] RainbowPalette;

        public static readonly TColor[] WindowsXPPalette;

        public static readonly TColor[] MacOSPalette;

        public static readonly TColor[] WindowsVistaPalette;

        public static readonly TColor[] GrayScalePalette;

        public static readonly TColor[] OperaPalette;

        public static readonly TColor[] WarmPalette;

        public static readonly TColor[] CoolPalette;

        /// <summary>
        /// Runs once, before the first use of Chart. The order matters: fields are set first, then
        /// the dependent units' static constructors are forced, then Finalization is registered,
        /// and InitializeChartDefaults runs last so those units are already set up when it reads
        /// their theme names.
        /// </summary>
        static Chart()
        {
            AnimatedZoomFactor = 3d;
            // Zero is the empty shift state, so no modifier keys are required.
            TeeScrollKeyShift = 0;
            TeeUseMouseWheel = true;
            // The three registries start null. InitializeChartDefaults, at the end of this
            // constructor, creates all three, so they are non-null once the constructor returns.
            ColorPalettes = null;
            TeeSeriesTypes = null;
            TeeToolTypes = null;
            // Inicializar Unit Global Variable "TeePageNumToolClass"
            TeePageNumToolClass = null;
            // Inicializar Unit Global Variable "TeeThemeSelectorHook"
            TeeThemeSelectorHook = null;
            // Inicializar Unit Global Variable "TeeNewChartHook"
            TeeNewChartHook = null;
            // Inicializar Unit Global Variable "TeeAntiAliasCanvas"
            TeeAntiAliasCanvas = null;
            // Inicializar Unit Global Variable "ExcelPalette"
            ExcelPalette = new TColor[]{(TColor)16751001, (TColor)6697881, (TColor)13434879, (TColor)16777164, (TColor)6684774, (TColor)8421631, (TColor)13395456, (TColor)16764108, (TColor)8388608, (TColor)16711935, (TColor)65535, (TColor)16776960, (TColor)8388736, (TColor)128, (TColor)8421376, (TColor)16711680, (TColor)16763904, (TColor)16777164, (TColor)13434828, (TColor)65535, (TColor)16764057, (TColor)13408767};
            // Inicializar Unit Global Variable "VictorianPalette"
            VictorianPalette = new TColor[]{(TColor)10593629, (TColor)3232708, (TColor)628455, (TColor)4909302, (TColor)10986161, (TColor)8693705, (TColor)5339532, (TColor)12045784, (TColor)5465352, (TColor)8116471, (TColor)8676353};
            // Inicializar Unit Global Variable "PastelsPalette"
            PastelsPalette = new TColor[]{(TColor)16777164, (TColor)13434879, (TColor)16764108, (TColor)13421568, (TColor)13421772, (TColor)10066176, (TColor)10066329, (TColor)13421823, (TColor)6737151, (TColor)16764108, (TColor)10066431, (TColor)10092543, (TColor)16764057, (TColor)13434828};
            // Inicializar Unit Global Variable "SolidPalette"
            SolidPalette = new TColor[]{(TColor)16711680, (TColor)255, (TColor)65280, (TColor)52479, (TColor)4210752, (TColor)65535, (TColor)12583167, (TColor)16777215};
            // Inicializar Unit Global Variable "ClassicPalette"
            ClassicPalette = new TColor[]{(TColor)16711680, (TColor)65280, (TColor)16776960, (TColor)255, (TColor)16711935, (TColor)65535, (TColor)8388608, (TColor)32768, (TColor)8421376, (TColor)128, (TColor)8388736, (TColor)32896};
            // Inicializar Unit Global Variable "WebPalette"
            WebPalette = new TColor[]{(TColor)42495, (TColor)13500416, (TColor)52736, (TColor)4259839, (TColor)16777024, (TColor)16728319, (TColor)16639, (TColor)10846336, (TColor)4227200};
            // Inicializar Unit Global Variable "ModernPalette"
            ModernPalette = new TColor[]{(TColor)6724095, (TColor)6711039, (TColor)16764057, (TColor)6723942, (TColor)10079436, (TColor)13395609, (TColor)6710988, (TColor)10079487, (TColor)16737945, (TColor)13421772, (TColor)13434726, (TColor)16750950, (TColor)10053273, (TColor)16764108};
            // Inicializar Unit Global Variable "RainbowPalette"
            RainbowPalette = new TColor[]{(TColor)153, (TColor)195, (TColor)238, (TColor)6911, (TColor)18175, (TColor)29695, (TColor)40959, (TColor)52223, (TColor)63487, (TColor)586979, (TColor)1173443, (TColor)1825443, (TColor)2477443, (TColor)3063907, (TColor)3715906, (TColor)4367906, (TColor)4954626, (TColor)6981388, (TColor)9073946, (TColor)11166504, (TColor)13324342, (TColor)15416900, (TColor)16722529, (TColor)16717206, (TColor)16711884};
            // Inicializar Unit Global Variable "WindowsXPPalette"
            WindowsXPPalette = new TColor[]{(TColor)16685954, (TColor)2413052, (TColor)900220, (TColor)3114493, (TColor)16580349, (TColor)2182882, (TColor)14039081, (TColor)38071, (TColor)34394, (TColor)18130, (TColor)16442835, (TColor)14211288, (TColor)8089951};
            // Inicializar Unit Global Variable "MacOSPalette"
            MacOSPalette = new TColor[]{(TColor)16777215, (TColor)390140, (TColor)156927, (TColor)395485, (TColor)8653042, (TColor)10813510, (TColor)13893632, (TColor)15379202, (TColor)1357599, (TColor)1139712, (TColor)339030, (TColor)3830160, (TColor)12632256, (TColor)8421504, (TColor)4210752, (TColor)0};
            // Inicializar Unit Global Variable "WindowsVistaPalette"
            WindowsVistaPalette = new TColor[]{(TColor)13770496, (TColor)66272, (TColor)157214, (TColor)8310248, (TColor)11316143, (TColor)14274724, (TColor)3947325, (TColor)3267989, (TColor)65694, (TColor)7665628, (TColor)16645445, (TColor)7638737, (TColor)9558176, (TColor)6650581, (TColor)14259606};
            // Inicializar Unit Global Variable "GrayScalePalette"
            GrayScalePalette = new TColor[]{(TColor)15790320, (TColor)14737632, (TColor)13684944, (TColor)12632256, (TColor)11579568, (TColor)10526880, (TColor)9474192, (TColor)8421504, (TColor)7368816, (TColor)6316128, (TColor)5263440, (TColor)4210752, (TColor)3158064, (TColor)2105376, (TColor)1052688};
            // Inicializar Unit Global Variable "OperaPalette"
            OperaPalette = new TColor[]{(TColor)10708548, (TColor)3513587, (TColor)1330417, (TColor)11048782, (TColor)7028779, (TColor)6519581, (TColor)919731, (TColor)6144242, (TColor)10401629, (TColor)7368816, (TColor)9300723, (TColor)11842740};
            // Inicializar Unit Global Variable "WarmPalette"
            WarmPalette = new TColor[]{(TColor)9300723, (TColor)6144242, (TColor)3513587, (TColor)1868277, (TColor)1403891, (TColor)1330417, (TColor)661734, (TColor)919731};
            // Inicializar Unit Global Variable "CoolPalette"
            CoolPalette = new TColor[]{(TColor)7028779, (TColor)9196603, (TColor)10708548, (TColor)11048782, (TColor)10401629, (TColor)9084993, (TColor)8229419, (TColor)6519581};
            // Inicializar Delphi Unit "System.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Inicializar Delphi Unit "Windows.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            // Inicializar Delphi Unit "Classes.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Inicializar Delphi Unit "SysUtils.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Inicializar Delphi Unit "Graphics.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            // Inicializar Delphi Unit "Controls.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            // Inicializar Delphi Unit "Types.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // Inicializar Delphi Unit "TeeProcs.pas"
            RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            // Inicializar Delphi Unit "TeEngine.pas"
            RuntimeHelpers.RunClassConstructor(typeof(TeEngine.Units.TeEngine).TypeHandle);
            // Inicializar Delphi Unit "TeCanvas.pas"
            RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            // Inicializar Delphi Unit "Menus.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            // Inicializar Delphi Unit "ExtCtrls.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // Inicializar Delphi Unit "Math.pas"
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // Inicializar Delphi Unit "TeeHtml.Pas"
            RuntimeHelpers.RunClassConstructor(typeof(TeeHtml.Units.TeeHtml).TypeHandle);
            // Inicializar Delphi Unit "TeeConst.pas"
            RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            // Registrar Unit Finalization
            __na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            // Creates the series and tool type lists and the palette name list. It must come after
            // the unit constructors above.
            InitializeChartDefaults();
        }

        /// <summary>
        /// Draws the legend symbol of ASeries into rectangle R on ACanvas. A series needs a chart
        /// to reach a legend and a canvas, so one is borrowed or made for the call, and the series
        /// is put back the way it was afterwards.
        /// </summary>
        public static void PaintSeriesLegend(TChartSeries ASeries, TCanvas ACanvas, [In] TRect R, TCustomChart ReferenceChart = null)
        {
            TCustomChart FreeIt = default(TCustomChart);
            bool OldRef = default(bool);
            bool it = default(bool);
            it = false;
            OldRef = false;
            // Only a TCustomChart parent counts. A parent that is a TCustomAxisPanel but not a
            // TCustomChart is treated the same as no parent.
            FreeIt = ((ASeries.ParentChart is TCustomChart)
            ? ((TCustomChart)ASeries.ParentChart)
            : null);
            // Fallback order is the parent chart, then ReferenceChart, then a new ownerless
            // TCustomChart. The flag "it" marks that the chart was created here.
            if (object.Equals(FreeIt, null))
            {
                FreeIt = ReferenceChart;
                if (object.Equals(FreeIt, null))
                {
                    FreeIt = new TCustomChart(null);
                    it = true;
                }
                // The series is attached to the borrowed chart only for this call, and OldRef
                // records that it must be detached at the end. A series that already had a parent
                // chart is never detached.
                ASeries.ParentChart = FreeIt;
                OldRef = true;
            }
            ACanvas.Brush.Style = TBrushStyle.bsSolid;
            // The symbol background is filled with the legend's own color, so it matches the
            // legend it would normally sit in.
            ACanvas.Brush.Color = FreeIt.Legend.Color;
            FreeIt.Legend.PrepareSymbolPen();
            // Drawing happens only when the chart canvas does not report SupportsFullRotation.
            // Otherwise ACanvas gets just the brush and pen setup above.
            if (!FreeIt.Canvas.SupportsFullRotation)
            {
                TCanvas OldCanvas = default(TCanvas);
                TBitmap OldBitmap = default(TBitmap);
                // For a 3D canvas, its Bitmap is taken out for the duration of the drawing and put
                // back afterwards. For any other canvas there is nothing to restore.
                if (FreeIt.Canvas is TTeeCanvas3D)
                {
                    OldBitmap = ((TTeeCanvas3D)FreeIt.Canvas).Bitmap;
                    ((TTeeCanvas3D)FreeIt.Canvas).Bitmap = null;
                }
                else OldBitmap = null;
                OldCanvas = FreeIt.Canvas.ReferenceCanvas;
                // Redirects the chart canvas's output to ACanvas, so DrawLegend paints onto the
                // caller's canvas rather than the chart's.
                FreeIt.Canvas.ReferenceCanvas = ACanvas;
                try
                {
                    FreeIt.Canvas.FrontPlaneBegin();
                    // -1 is passed as the value index instead of any real point index. The
                    // front-plane calls bracket the drawing.
                    ASeries.DrawLegend(-1, R);
                    FreeIt.Canvas.FrontPlaneEnd();
                }
                finally
                {
                    // Runs even if drawing throws, so the chart canvas always gets its previous
                    // reference canvas back.
                    FreeIt.Canvas.ReferenceCanvas = OldCanvas;
                }
                if (FreeIt.Canvas is TTeeCanvas3D)
                {
                    ((TTeeCanvas3D)FreeIt.Canvas).Bitmap = OldBitmap;
                }
            }
            if (OldRef)
            {
                // Undoes the temporary attachment made above. A parent the series already had is
                // left in place.
                ASeries.ParentChart = null;
            }
            if (it)
            {
                // Only a chart created in this call is freed. A caller's ReferenceChart, or the
                // series' own parent, stays alive.
                FreeIt.Free();
            }
        }

        /// <summary>
        /// Naming series objects
        /// </summary>
        [return: TComponentName]
        public static string GetNewSeriesName(System.ComponentModel.Component AOwner)
        {
            string Result = default(string);
            // The base name "Series" is made unique among the components of AOwner by
            // TeeGetUniqueName.
            Result = TeeGetUniqueName(AOwner, TeeMsg_DefaultSeriesName);
            return Result;
        }

        /// <summary>
        /// Replace old and new series in the ChartTools and RemoveSeries its Source.
        /// </summary>
        public static void AssignSeries(ref TChartSeries OldSeries, ref TChartSeries NewSeries)
        {
            // Passing the same object twice does nothing. Otherwise NewSeries takes over
            // everything from OldSeries, and on return OldSeries is freed and the caller's
            // variable is null.
            if (!object.Equals((object)NewSeries, (object)OldSeries))
            {
                NewSeries.Assign(OldSeries);
                // The event handlers listed here are copied one by one after Assign. The new
                // series then raises the same handlers as the old one.
                NewSeries.AfterDrawValues = OldSeries.AfterDrawValues;
                NewSeries.BeforeDrawValues = OldSeries.BeforeDrawValues;
                NewSeries.OnAfterAdd = OldSeries.OnAfterAdd;
                NewSeries.OnBeforeAdd = OldSeries.OnBeforeAdd;
                NewSeries.OnClearValues = OldSeries.OnClearValues;
                NewSeries.OnClick = OldSeries.OnClick;
                NewSeries.OnDblClick = OldSeries.OnDblClick;
                NewSeries.OnGetMarkText = OldSeries.OnGetMarkText;
                TDataSourcesList tmpList = default(TDataSourcesList);
                TChartSeries LinkedSeries = default(TChartSeries);
                int I = 0;
                int tmp1 = 0;
                string tmpName = default(string);
                // The name is saved now because OldSeries is freed before NewSeries is renamed to
                // it below.
                tmpName = OldSeries.Name;
                // Takes index 0 each pass until OldSeries has no linked series, so
                // RemoveLinkedSeries must shrink that list for the loop to end. Example: C is fed
                // by OldSeries A. After one pass, C.DataSources holds the new series B instead of
                // A, and B lists C as linked.
                while (OldSeries.LinkedSeries.Count > 0)
                {
                    LinkedSeries = OldSeries.LinkedSeries[0];
                    tmpList = LinkedSeries.DataSources;
                    // The IndexOf checks keep NewSeries from being added twice and skip the Remove
                    // when OldSeries is absent.
                    if (tmpList.IndexOf(NewSeries) == -1)
                    {
                        tmpList.Add(NewSeries);
                    }
                    if (tmpList.IndexOf(OldSeries) != -1)
                    {
                        tmpList.Remove(OldSeries);
                    }
                    NewSeries.AddLinkedSeries(LinkedSeries);
                    OldSeries.RemoveLinkedSeries(LinkedSeries);
                }
                TCustomAxisPanel TempChart = default(TCustomAxisPanel);
                TTeeCustomToolSeries OldTool = default(TTeeCustomToolSeries);
                // OldSeries must have a parent chart here, because its Tools list is read
                // directly. Every series tool that pointed at OldSeries is retargeted to
                // NewSeries. Other tools are skipped.
                TempChart = OldSeries.ParentChart;
                I = 0;
                tmp1 = TempChart.Tools.Count - 1;
                if (tmp1 >= I)
                {
                    tmp1 = tmp1 + 1;
                    do
                    {
                        if (TempChart.Tools[I] is TTeeCustomToolSeries)
                        {
                            OldTool = (TTeeCustomToolSeries)TempChart.Tools[I];
                            if (object.Equals((object)OldTool.Series, (object)OldSeries))
                            {
                                OldTool.Series = NewSeries;
                            }
                        }
                        I++;
                    }
                    while (!(I == tmp1));
                }
                // The parent chart exchanges the two series before the old one is freed, so the
                // chart never holds a freed series.
                OldSeries.ParentChart.ExchangeSeries((TCustomChartSeries)OldSeries, (TCustomChartSeries)NewSeries);
                object tmp2 = OldSeries;
                // FreeAndNil works on an object variable, so the freed reference goes through
                // tmp2. The write-back leaves the caller's OldSeries set to null.
                FreeAndNil(ref tmp2);
                OldSeries = tmp2 as TChartSeries;
                NewSeries.Name = tmpName;
                // The title-change broadcast follows the rename, so listeners see the restored
                // name.
                NewSeries.ParentChart.BroadcastSeriesEvent(NewSeries, TChartSeriesEvent.seChangeTitle);
                // The data source is re-checked after all links are moved. Only series whose data
                // is entered by hand are refreshed explicitly.
                NewSeries.CheckDataSource();
                if (NewSeries.ManualData)
                {
                    NewSeries.RefreshSeries();
                }
            }
        }

        /// <summary>
        /// Creation of new series (in gallery)
        /// </summary>
        public static TTeeFunction CreateNewTeeFunction(TChartSeries ASeries, TTeeFunction.FunctionClass AClass)
        {
            TTeeFunction Result = default(TTeeFunction);
            // The function gets the same owner as ASeries and is linked to it through
            // ParentSeries. Its unique name is built from the base "TeeFunction" within that
            // owner.
            Result = AClass.Create(TComponentHelper.get_Owner(ASeries)) as TTeeFunction;
            Result.ParentSeries = ASeries;
            Result.Name = TeeGetUniqueName(TComponentHelper.get_Owner(ASeries), TeeMsg_DefaultFunctionName);
            return Result;
        }

        /// <summary>
        /// Creates a new TChartSeries object (in Gallery galery.pas)
        /// </summary>
        public static TChartSeries CreateNewSeries(System.ComponentModel.Component AOwner, TCustomAxisPanel AChart, TChartSeries.SeriesClass AClass, TTeeFunction.FunctionClass AFunctionClass = null)
        {
            TChartSeries Result = default(TChartSeries);
            int t = 0;
            int tmp1 = 0;
            // A null AOwner falls back to the chart.
            if (AOwner == null)
            {
                AOwner = AChart;
            }
            if (AChart != null)
            {
                // If any existing series in the chart is owned by the chart itself, the chart
                // becomes the owner even when a different AOwner was passed. Example: the chart
                // owns series 0, so a new series requested for the form is owned by the chart.
                t = 0;
                tmp1 = AChart.SeriesCount() - 1;
                if (tmp1 >= t)
                {
                    tmp1 = tmp1 + 1;
                    do
                    {
                        if (object.Equals((object)TComponentHelper.get_Owner(AChart[t]), (object)AChart))
                        {
                            AOwner = AChart;
                            break;
                        }
                        t++;
                    }
                    while (!(t == tmp1));
                }
            }
            Result = AClass.Create(AOwner) as TChartSeries;
            // Names are generated only while the owner is in design state. At run time the new
            // series is left unnamed.
            if ((TComponentHelper.get_ComponentState(AOwner) & TComponentState.csDesigning) != 0)
            {
                Result.Name = GetNewSeriesName(AOwner);
            }
            Result.ParentChart = AChart;
            if (!object.Equals(AFunctionClass, null))
            {
                // The returned function is not needed here, because CreateNewTeeFunction already
                // links it to Result through ParentSeries.
                CreateNewTeeFunction(Result, AFunctionClass);
            }
            return Result;
        }

        /// <summary>
        /// Create new Series by copying a Series
        /// </summary>
        public static TChartSeries CloneChartSeries(TChartSeries ASeries)
        {
            TChartSeries Result = default(TChartSeries);
            // Overload chain: the chart defaults to the series' parent chart, and the owner
            // defaults to the series' owner.
            Result = CloneChartSeries(ASeries, ASeries.ParentChart);
            return Result;
        }

        public static TChartSeries CloneChartSeries(TChartSeries ASeries, TCustomAxisPanel AChart)
        {
            TChartSeries Result = default(TChartSeries);
            Result = CloneChartSeries(ASeries, TComponentHelper.get_Owner(ASeries), AChart);
            return Result;
        }

        public static TChartSeries CloneChartSeries(TChartSeries ASeries, System.ComponentModel.Component AOwner, TCustomAxisPanel AChart)
        {
            TChartSeries Result = default(TChartSeries);
            TTeeFunction.FunctionClass vFunctionClass = default(TTeeFunction.FunctionClass);
            // The clone gets a function of the same runtime class as the source's function, or
            // none. Assign then copies the source's properties onto it.
            if (ASeries.FunctionType == null)
            {
                vFunctionClass = null;
            }
            else
            {
                vFunctionClass = (object)ASeries.FunctionType.ClassType() as TTeeFunction.FunctionClass;
            }
            Result = CreateNewSeries(AOwner,
                AChart,
                (object)ASeries.ClassType() as TChartSeries.SeriesClass,
                vFunctionClass);
            Result.Assign(ASeries);
            return Result;
        }

        /// <summary>
        /// Creates a new TeeTool object by copying a Tool
        /// </summary>
        public static TTeeCustomTool CloneChartTool(TTeeCustomTool ATool, System.ComponentModel.Component AOwner)
        {
            TTeeCustomTool Result = default(TTeeCustomTool);
            // The tool is created from ATool's runtime class, not the declared base type. Its
            // unique name is set from "ChartTool" before Assign copies the settings.
            Result = ((object)ATool.ClassType() as TTeeCustomTool.TeeTool).Create(AOwner) as TTeeCustomTool;
            Result.Name = TeeGetUniqueName(AOwner, TeeMsg_DefaultToolName);
            Result.Assign(ATool);
            return Result;
        }

        /// <summary>
        /// Change series type (for example when changing from bars to lines), creates
        /// a new one while preserving all series properties.
        /// </summary>
        public static TChartSeries ChangeSeriesType(ref TChartSeries ASeries, TChartSeries.SeriesClass NewType)
        {
            TChartSeries Result = default(TChartSeries);
            // If the series is already of NewType, nothing changes and the same series is
            // returned.
            if (!object.Equals((object)ASeries.ClassType(), (object)NewType))
            {
                TChartSeries NewSeries = default(TChartSeries);
                NewSeries = CreateNewSeries(TComponentHelper.get_Owner(ASeries), ASeries.ParentChart, NewType);
                if (NewSeries != null)
                {
                    // AssignSeries frees the old series and nulls ASeries, so ASeries is pointed
                    // at the replacement right after.
                    AssignSeries(ref ASeries, ref NewSeries);
                    ASeries = NewSeries;
                }
            }
            Result = ASeries;
            return Result;
        }

        /// <summary>
        /// Change the type of all series
        /// </summary>
        public static void ChangeAllSeriesType(TCustomChart AChart, TChartSeries.SeriesClass AClass)
        {
            int I = 0;
            int tmp1 = 0;
            TChartSeries S = default(TChartSeries);
            I = 0;
            tmp1 = AChart.SeriesCount() - 1;
            if (tmp1 >= I)
            {
                tmp1 = tmp1 + 1;
                do
                {
                    S = AChart[I];
                    // ChangeSeriesType gets a local copy, so its result is not needed here. The
                    // replacement reaches the chart through AssignSeries.
                    ChangeSeriesType(ref S, AClass);
                    I++;
                }
                while (!(I == tmp1));
            }
        }

        /// <summary>
        /// Creates the global series-type list on first use. All registration and lookup code goes
        /// through here, so it works even if the list was freed and set to null.
        /// </summary>
        internal static TTeeSeriesTypes CheckTeeSeriesTypes()
        {
            TTeeSeriesTypes Result = default(TTeeSeriesTypes);
            if (object.Equals(TeeSeriesTypes, null))
            {
                TeeSeriesTypes = new TTeeSeriesTypes();
            }
            Result = TeeSeriesTypes;
            return Result;
        }

        /// <summary>
        /// Both class references are passed to RegisterClass whenever they are non-null.
        /// </summary>
        public static void RegisterTeeSeriesFunction(TChartSeries.SeriesClass ASeriesClass, TTeeFunction.FunctionClass AFunctionClass, string ADescription, string AGalleryPage, int ANumGallerySeries = 1, int ASubIndex = 0)
        {
            TTeeSeriesType STemp = default(TTeeSeriesType);
            TTeeSeriesType SType = default(TTeeSeriesType);
            int I = 0;
            int tmp1 = 0;
            TTeeSeriesTypes tmp2 = default(TTeeSeriesTypes);
            if (!object.Equals(ASeriesClass, null))
            {
                RegisterClass((Borland.Delphi.ClassReference)ASeriesClass);
            }
            if (!object.Equals(AFunctionClass, null))
            {
                RegisterClass((Borland.Delphi.ClassReference)AFunctionClass);
            }
            tmp2 = CheckTeeSeriesTypes();
            // Duplicates are checked only for sub-index 0. Registering the same series/function
            // pair again with sub-index 0 returns without adding anything. A non-zero sub-index
            // always adds a new entry.
            if (ASubIndex == 0)
            {
                I = 0;
                tmp1 = tmp2.Count - 1;
                if (tmp1 >= I)
                {
                    tmp1 = tmp1 + 1;
                    do
                    {
                        STemp = tmp2[I];
                        if (object.Equals((object)STemp.SeriesClass, (object)ASeriesClass) && object.Equals((object)STemp.FunctionClass, (object)AFunctionClass))
                        {
                            return;
                        }
                        I++;
                    }
                    while (!(I == tmp1));
                }
            }
            SType = new TTeeSeriesType();
            SType.SeriesClass = ASeriesClass;
            SType.FunctionClass = AFunctionClass;
            SType.Description = ADescription;
            SType.GalleryPage = AGalleryPage;
            SType.NumGallerySeries = ANumGallerySeries;
            SType.SubIndex = ASubIndex;
            tmp2.Add(SType);
        }

        public static void RegisterTeeSeries(TChartSeries.SeriesClass ASeriesClass, string ADescription, string AGalleryPage, int ANumGallerySeries)
        {
            RegisterTeeSeriesFunction(ASeriesClass, null, ADescription, AGalleryPage, ANumGallerySeries, 0);
        }

        public static void RegisterTeeSeries(TChartSeries.SeriesClass ASeriesClass, string ADescription)
        {
            // Registers on the standard gallery page with 2 gallery series.
            RegisterTeeSeries(ASeriesClass, ADescription, TeeMsg_GalleryStandard, 2);
        }

        public static void RegisterTeeFunction(TTeeFunction.FunctionClass AFunctionClass, string ADescription, string AGalleryPage, int ANumGallerySeries = 1)
        {
            RegisterTeeSeriesFunction(null, AFunctionClass, ADescription, AGalleryPage, ANumGallerySeries, 0);
        }

        /// <summary>
        /// registration of new Functions (for the Gallery)
        /// </summary>
        public static void RegisterTeeBasicFunction(TTeeFunction.FunctionClass AFunctionClass, string ADescription)
        {
            // Same defaults as RegisterTeeSeries: the standard gallery page and 2 gallery series.
            RegisterTeeFunction(AFunctionClass, ADescription, TeeMsg_GalleryStandard, 2);
        }

        internal static void InternalUnRegister(bool IsSeries, Borland.Delphi.ClassReference AClass)
        {
            TTeeSeriesType P = default(TTeeSeriesType);
            int I = 0;
            TTeeSeriesTypes tmp1 = default(TTeeSeriesTypes);
            tmp1 = CheckTeeSeriesTypes();
            while (I < tmp1.Count)
            {
                P = tmp1[I];
                if (IsSeries && object.Equals((object)P.SeriesClass, (object)AClass) || !IsSeries && object.Equals((object)P.FunctionClass, (object)AClass))
                {
                    P.Free();
                    tmp1.Delete(I);
                }
                else
                {
                    I++;
                }
            }
        }

        public static void UnRegisterTeeSeries(params TChartSeries.SeriesClass[] ASeriesList)
        {
            int I = 0;
            int tmp1 = 0;
            // A null params array counts as empty, so the loop body never runs.
            tmp1 = (ASeriesList != null ? ASeriesList.Length : 0) - 1;
            if (tmp1 >= I)
            {
                tmp1 = tmp1 + 1;
                do
                {
                    InternalUnRegister(true, ASeriesList[I]);
                    I++;
                }
                while (!(I == tmp1));
            }
        }

        /// <summary>
        /// Unregister series or functions
        /// (For dynamic package unloading, for example)
        /// </summary>
        public static void UnRegisterTeeFunctions(params TTeeFunction.FunctionClass[] AFunctionList)
        {
            int I = 0;
            int tmp1 = 0;
            // A null array is treated as empty, the same as for series.
            tmp1 = (AFunctionList != null ? AFunctionList.Length : 0) - 1;
            if (tmp1 >= I)
            {
                tmp1 = tmp1 + 1;
                do
                {
                    InternalUnRegister(false, AFunctionList[I]);
                    I++;
                }
                while (!(I == tmp1));
            }
        }

        /// <summary>
        /// Creates the global tool-type list on first use, the same way CheckTeeSeriesTypes does
        /// for series types.
        /// </summary>
        internal static TTeeToolTypes CheckTeeToolTypes()
        {
            TTeeToolTypes Result = default(TTeeToolTypes);
            if (object.Equals(TeeToolTypes, null))
            {
                TeeToolTypes = new TTeeToolTypes();
            }
            Result = TeeToolTypes;
            return Result;
        }

        /// <summary>
        /// Register Tool classes to be shown in Chart Editor's Tools tab
        /// </summary>
        public static void RegisterTeeTools(params TTeeCustomTool.TeeTool[] ATools)
        {
            int I = 0;
            int tmp1 = 0;
            TTeeToolTypes tmp2 = default(TTeeToolTypes);
            tmp2 = CheckTeeToolTypes();
            I = 0;
            tmp1 = (ATools != null ? ATools.Length : 0) - 1;
            if (tmp1 >= I)
            {
                tmp1 = tmp1 + 1;
                do
                {
                    // A tool class already in the list is skipped. RegisterClass is called only
                    // the first time each class is added.
                    if (tmp2.IndexOf(ATools[I]) == -1)
                    {
                        RegisterClass((Borland.Delphi.ClassReference)ATools[I]);
                        tmp2.Add(ATools[I]);
                    }
                    I++;
                }
                while (!(I == tmp1));
            }
        }

        public static void UnRegisterTeeTools(params TTeeCustomTool.TeeTool[] ATools)
        {
            int J = 0;
            int I = 0;
            int tmp1 = 0;
            TTeeToolTypes tmp2 = default(TTeeToolTypes);
            tmp2 = CheckTeeToolTypes();
            I = 0;
            tmp1 = (ATools != null ? ATools.Length : 0) - 1;
            if (tmp1 >= I)
            {
                tmp1 = tmp1 + 1;
                do
                {
                    // Removes one list entry per class. RegisterTeeTools never adds a class twice,
                    // so that is the only entry. Classes not in the list are ignored, and nothing
                    // is undone from RegisterClass.
                    J = tmp2.IndexOf(ATools[I]);
                    if (J != -1)
                    {
                        tmp2.Delete(J);
                    }
                    I++;
                }
                while (!(I == tmp1));
            }
        }

        /// <summary>
        /// Galleries functionality
        /// </summary>
        public static string GetGallerySeriesName(TChartSeries ASeries)
        {
            string Result = default(string);
            TTeeSeriesType T = default(TTeeSeriesType);
            // Looks up the registered type by the series' runtime class. Without a match, the
            // class name is returned instead of a description.
            T = CheckTeeSeriesTypes().Find((object)ASeries.ClassType() as TChartSeries.SeriesClass);
            if (T != null)
            {
                Result = T.Description;
            }
            else
            {
                Result = TCustomChartElement.ClassName((object)ASeries.ClassType() as TChartSeries.SeriesClass);
            }
            return Result;
        }

        /// <summary>
        /// Registered as the finalize handler in the static constructor. It frees the three
        /// registries and sets each to null, so a later CheckTeeSeriesTypes or CheckTeeToolTypes
        /// call creates fresh lists.
        /// </summary>
        public static void Finalization()
        {
            object tmp0 = ColorPalettes;
            FreeAndNil(ref tmp0);
            ColorPalettes = tmp0 as TColorPalettes;
            object tmp1 = TeeSeriesTypes;
            FreeAndNil(ref tmp1);
            TeeSeriesTypes = tmp1 as TTeeSeriesTypes;
            object tmp2 = TeeToolTypes;
            FreeAndNil(ref tmp2);
            TeeToolTypes = tmp2 as TTeeToolTypes;
        }

        public static void InitializeChartDefaults()
        {
            // Seeds the random generator. The two Check calls create the type lists only if
            // missing, but ColorPalettes is always replaced with a new list.
            Randomize();
            CheckTeeSeriesTypes();
            CheckTeeToolTypes();
            ColorPalettes = new TColorPalettes();
            // Sixteen theme names are added in this fixed order, so a palette's position in
            // ColorPalettes follows this sequence.
            ColorPalettes.Add(TeeMsg_ThemeTeeChart);
            ColorPalettes.Add(TeeMsg_ThemeExcel);
            ColorPalettes.Add(TeeMsg_ThemeVictorian);
            ColorPalettes.Add(TeeMsg_ThemePastels);
            ColorPalettes.Add(TeeMsg_ThemeSolid);
            ColorPalettes.Add(TeeMsg_ThemeClassic);
            ColorPalettes.Add(TeeMsg_ThemeWeb);
            ColorPalettes.Add(TeeMsg_ThemeModern);
            ColorPalettes.Add(TeeMsg_ThemeRainbow);
            ColorPalettes.Add(TeeMsg_ThemeWinXP);
            ColorPalettes.Add(TeeMsg_ThemeMacOS);
            ColorPalettes.Add(TeeMsg_ThemeWinVista);
            ColorPalettes.Add(TeeMsg_ThemeGrayScale);
            ColorPalettes.Add(TeeMsg_ThemeOpera);
            ColorPalettes.Add(TeeMsg_ThemeWarm);
            ColorPalettes.Add(TeeMsg_ThemeCool);
        }
    }
}

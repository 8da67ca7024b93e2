/*
 * Holds chart-engine-wide constants and tunable globals, plus helpers that inspect a chart series
 * to decide which optional data it carries and to build display names for it. The static
 * constructor sets the tunable values and runs the class constructors of the units this one
 * depends on, in a fixed order. It then registers Finalization as an exit procedure and sets the
 * pixel limit and class registration. SeriesGuessContents combines HasNoMandatoryValues, HasColors
 * and HasLabels into format flags, and FillSeriesItems lists series through SeriesTitleOrName,
 * which falls back to SeriesNameOrIndex. TeeSources lazily creates one shared list that lives
 * until Finalization frees it.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using TeeProcs.Units;
using TeEngine.Units;

namespace TeEngine.Units
{
    public sealed class TeEngine
    {
        public const TColor ChartMarkColor = (TColor)(-16777192);
        /// <summary>
        /// Assigned 1e-12 in the static constructor rather than here, so it is readonly but not a
        /// compile-time constant.
        /// </summary>
        public static readonly double MinAxisIncrement;
        public static readonly double MinAxisRange;
        public const sbyte TeeAllValues = -1;
        /// <summary>
        /// HasColors treats a point color equal to this value as "no color of its own", the same as
        /// the series color.
        /// </summary>
        public const TColor clTeeColor = (TColor)0X20000000;
        public const ushort ChartSamplesMax = 1000;
        public const sbyte TeeAutoZOrder = -1;
        public const sbyte TeeAutoDepth = -1;
        public const sbyte TeeNoPointClicked = -1;
        public const byte TeeDef3DPercent = 15;
        /// <summary>
        /// SeriesTitleOrName replaces this character with a space, so returned titles never contain
        /// it.
        /// </summary>
        public static readonly char TeeColumnSeparator;
        public static readonly char TeeLineSeparator;
        public const byte TeeInitialCustomAxis = 6;
        public const byte TeeDefaultLabelsSeparation = 10;
        public static bool TeeCheckMarkArrowColor;
        public static bool TeeRandomAtRunTime;
        public static int clTeeGallery1;
        public static int clTeeGallery2;
        public static int TeeAxisClickGap;
        public static int TeeDefaultCapacity;
        /// <summary>
        /// Stays 0 until InitPixelLimitAndRegisterClasses runs at the end of the static
        /// constructor.
        /// </summary>
        internal static int TeeMaxPixelPos;
        /// <summary>
        /// Created on first use by TeeSources and freed, then set to null, by Finalization.
        /// </summary>
        internal static TList FTeeSources;
        /// <summary>
        /// Runs the class constructors of the dependent units one by one before anything here reads
        /// their state.
        /// </summary>
        static TeEngine()
        {
            {
                RuntimeHelpers.RunClassConstructor(typeof(TeEngine).TypeHandle);
            }
            {
                MinAxisIncrement = 0.000000000001d;
                MinAxisRange = 0.0000000001d;
                TeeColumnSeparator = '\u0006';
                TeeLineSeparator = (char)13;
                TeeCheckMarkArrowColor = false;
                TeeRandomAtRunTime = false;
                clTeeGallery1 = 0;
                clTeeGallery2 = 3;
                TeeAxisClickGap = 3;
                TeeDefaultCapacity = 1000;
                TeeMaxPixelPos = 0;
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(TeCanvas.Units.TeCanvas).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(TeeHtml.Units.TeeHtml).TypeHandle);
            }
            {
                RuntimeHelpers.RunClassConstructor(typeof(TeeConst.Units.TeeConst).TypeHandle);
            }
            {
                // Finalization runs as an exit procedure, undoing the class registration done in
                // the next step.
                Borland.Delphi.Units.System.AddExitProc(new _FinalizeHandler(Finalization));
            }
            // Must come after TeCanvas is initialized above, because it reads
            // TeCanvas.IsWindowsNT.
            InitPixelLimitAndRegisterClasses();
        }

        /// <summary>
        /// Returns the next value in the 1, 2, 5, 10 sequence, scaled by powers of ten: 0.3 becomes
        /// 0.1 * TeeNextStep(3) = 0.5, 20 becomes 10 * TeeNextStep(2) = 50, and exactly 10 becomes
        /// 10 * TeeNextStep(1) = 20; an infinite step restarts at 1, and NaN fails every comparison
        /// and yields 10.
        /// </summary>
        internal static double TeeNextStep(double OldStep)
        {
            double Result;
            if (Borland.Vcl.Units.Math.IsInfinite(OldStep))
            {
                Result = 1;
            }
            else if (OldStep >= 10)
            {
                Result = 10 * TeeNextStep(0.1 * OldStep);
            }
            else if (OldStep < 1)
            {
                Result = 0.1 * TeeNextStep(OldStep * 10);
            }
            else if (OldStep < 2)
            {
                Result = 2;
            }
            else if (OldStep < 5)
            {
                Result = 5;
            }
            else
            {
                Result = 10;
            }

            return Result;
        }

        /// <summary>
        /// Starts from tfNoMandatory or an empty set, then adds tfColor, tfLabel and tfMarkPosition
        /// for each kind of optional data the series holds.
        /// </summary>
        public static TeeFormatFlag SeriesGuessContents(TChartSeries ASeries)
        {
            TeeFormatFlag FlagsResult;
            if (HasNoMandatoryValues(ASeries))
            {
                FlagsResult = TeeFormatFlag.tfNoMandatory;
            }
            else
            {
                // Zero is the empty flag set; the checks below OR flags into it.
                FlagsResult = 0;
            }

            if (HasColors(ASeries))
            {
                FlagsResult |= TeeFormatFlag.tfColor;
            }

            if (HasLabels(ASeries))
            {
                FlagsResult |= TeeFormatFlag.tfLabel;
            }

            if (ASeries.Marks.Positions.ExistCustom())
            {
                FlagsResult |= TeeFormatFlag.tfMarkPosition;
            }

            return FlagsResult;
        }

        /// <summary>
        /// An empty Name on a series with a parent chart becomes the series message text plus its
        /// one-based position in the chart's SeriesList. Without a parent chart the empty name is
        /// returned as is.
        /// </summary>
        public static string SeriesNameOrIndex(TCustomChartSeries ASeries)
        {
            string Result = ASeries.Name;
            if (string.IsNullOrEmpty(Result) && !object.ReferenceEquals(ASeries.ParentChart, null))
            {
                Result = TeeConst.Units.TeeConst.TeeMsg_Series + TeeProcs.Units.TeeProcs.TeeStr(1 + ASeries.ParentChart.SeriesList.IndexOf(ASeries));
            }

            return Result;
        }

        public static string SeriesTitleOrName(TCustomChartSeries ASeries)
        {
            string Result = ASeries.Title;
            if (string.IsNullOrEmpty(Result))
            {
                Result = SeriesNameOrIndex(ASeries);
            }
            else
            {
                Result = TeeProcs.Units.TeeProcs.ReplaceChar(Result, TeeColumnSeparator, ' ');
            }

            return Result;
        }

        /// <summary>
        /// Adds each series that is shown in the editor, or whose component-state bit 0x0010 is set
        /// while DontSerialize is false, storing the series as the item's object.
        /// </summary>
        public static void FillSeriesItems(TStrings AItems, TCustomSeriesList AList, bool UseTitles = true)
        {
            // EndUpdate sits in finally so the list leaves update mode even if an add throws.
            AItems.BeginUpdate();
            try
            {
                TChartSeries Ser;
                int LastIndex = AList.Count - 1;
                for (int Index = 0; Index <= LastIndex; Index++)
                {
                    Ser = AList[Index];
                    // && binds tighter than ||, so ShowInEditor alone is enough to include a
                    // series.
                    if (((int)TComponentHelper.get_ComponentState(Ser) & 0x0010) != 0 && !Ser.DontSerialize || Ser.ShowInEditor)
                    {
                        if (UseTitles)
                        {
                            AItems.AddObject(SeriesTitleOrName(Ser), Ser);
                        }
                        else
                        {
                            AItems.AddObject(Ser.Name, Ser);
                        }
                    }
                }
            }
            finally
            {
                AItems.EndUpdate();
            }
        }

        /// <summary>
        /// Every caller gets the same list; the first call creates it.
        /// </summary>
        public static TList TeeSources()
        {
            if (object.ReferenceEquals(FTeeSources, null))
            {
                FTeeSources = new TList();
            }

            TList Result = FTeeSources;
            return Result;
        }

        public static void ShowMessageUser(string S)
        {
            Borland.Vcl.Units.Windows.MessageBox(IntPtr.Zero, S, "", 0x2010u);
        }

        /// <summary>
        /// True when the series uses its not-mandatory list and that list is not exactly 0, 1, 2, …
        /// up to Count - 1. For values 0, 5, 2 the endpoints pass (0 and 2 = 3 - 1), but index 1
        /// holds 5, so the result is true. An empty series gives false.
        /// </summary>
        public static bool HasNoMandatoryValues(TChartSeries ASeries)
        {
            bool Result = false;
            if (ASeries.IUseNotMandatory && ASeries.XValues.Count > 0)
            {
                TChartValueList t = ASeries.NotMandatoryValueList;
                int n;
                bool IsSequential;
                // Checking the first and last values rules out most non-sequential lists before
                // the scan.
                if (t.First() == 0)
                {
                    IsSequential = t.Last() == ASeries.XValues.Count - 1;
                }
                else
                {
                    IsSequential = false;
                }

                if (IsSequential)
                {
                    // At most indices 0 to 10000 are compared; values beyond that are taken as
                    // sequential once the endpoints matched.
                    n = Borland.Vcl.Units.Math.Min(10000, ASeries.XValues.Count - 1);
                    for (int Index = 0; Index <= n; Index++)
                    {
                        if (t.Value[Index] != Index)
                        {
                            Result = true;
                            break;
                        }
                    }
                }
                else
                {
                    Result = true;
                }
            }

            return Result;
        }

        /// <summary>
        /// True once any point from index 0 to at most 10000 has a color other than clTeeColor and
        /// the series color. An empty series gives n = -1, so the loop is skipped and the result is
        /// false.
        /// </summary>
        public static bool HasColors(TChartSeries ASeries)
        {
            TColor C;
            bool Result = false;
            TColor DefaultColor = ASeries.SeriesColor;
            int n = Borland.Vcl.Units.Math.Min(10000, ASeries.XValues.Count - 1);
            for (int Index = 0; Index <= n; Index++)
            {
                C = ASeries.InternalColor(Index);
                if (C != clTeeColor && C != DefaultColor)
                {
                    Result = true;
                    break;
                }
            }

            return Result;
        }

        /// <summary>
        /// Only labels at indices 0 to at most 100 are checked. The first non-empty one makes the
        /// result true, and a series with no labels returns false without scanning.
        /// </summary>
        public static bool HasLabels(TChartSeries ASeries)
        {
            bool Result = false;
            if (ASeries.Labels.Count > 0)
            {
                int n = Borland.Vcl.Units.Math.Min(100, ASeries.XValues.Count - 1);
                for (int Index = 0; Index <= n; Index++)
                {
                    if (!string.IsNullOrEmpty(ASeries.Labels[Index]))
                    {
                        Result = true;
                        break;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Draws the element's editor bitmap with its top-left corner at Left, Top; the temporary
        /// bitmap is freed in finally even if fetching or drawing fails.
        /// </summary>
        public static void TeeDrawBitmapEditor(TCanvas Canvas, TCustomChartElement Element, int Left, int Top)
        {
            Borland.Vcl.TBitmap TmpBitmap = new Borland.Vcl.TBitmap();
            try
            {
                TeeProcs.Units.TeeProcs.TeeGetBitmapEditor(Element, ref TmpBitmap);
                Canvas.Draw(Left, Top, TmpBitmap);
            }
            finally
            {
                TmpBitmap.Free();
            }
        }

        /// <summary>
        /// Frees the shared sources list and unregisters the same four classes that
        /// InitPixelLimitAndRegisterClasses registered.
        /// </summary>
        public static void Finalization()
        {
            // FreeAndNil takes a ref object, so the field goes through a local and is written
            // back. That leaves FTeeSources null, and a later TeeSources call would create a new
            // list.
            object tmp0 = FTeeSources;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmp0);
            FTeeSources = tmp0 as TList;
            Borland.Vcl.Units.Classes.UnRegisterClasses
            (
                new ClassReference[]
                {
                    TChartAxisTitle.ni.cbn, TChartAxis.nj.cbo, TChartDepthAxis.np.cbu, TSeriesMarks.od.ccf
                }
            );
        }

        /// <summary>
        /// Sets TeeMaxPixelPos to 0x3FFFFFF on Windows NT and to 0x7FFF otherwise, then registers
        /// the axis title, axis, depth axis and series marks classes.
        /// </summary>
        public static void InitPixelLimitAndRegisterClasses()
        {
            if (TeCanvas.Units.TeCanvas.IsWindowsNT)
            {
                TeeMaxPixelPos = 0X3FFFFFF;
            }
            else
            {
                TeeMaxPixelPos = 0X7FFF;
            }

            Borland.Vcl.Units.Classes.RegisterClasses
            (
                new ClassReference[]
                {
                    TChartAxisTitle.ni.cbn, TChartAxis.nj.cbo, TChartDepthAxis.np.cbu, TSeriesMarks.od.ccf
                }
            );
        }
    }
}

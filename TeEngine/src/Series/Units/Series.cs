/*
 * Shared helpers for standard chart series: a degree-to-radian factor, a cycle of hatch brush
 * styles for default fill patterns, a legend-symbol painter for series pointers, and the
 * registration of nine standard series prototypes. The static constructor fills PiDegree and
 * PatternStyles before any member is read, so GetDefaultPattern can index the array at once.
 * TeePointerDrawLegend draws on the pointer's parent chart canvas and sizes the symbol to the
 * legend rectangle.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Drawing;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeEngine;
using TeEngine.Units;
using TeeProcs;
using TeeProcs.Units;
using TeeConst;
using TeeConst.Units;
using Chart;
using Chart.Units;
using Series.Units;
using TeCanvas;
using TeCanvas.Units;

namespace Series.Units
{
    public sealed class Series
    {

        #region
        /// <summary>
        /// Equals π/180, so multiplying an angle in degrees by it gives radians.
        /// </summary>
        public static readonly double PiDegree;
        /// <summary>
        /// Six hatch styles cycled by GetDefaultPattern; their order decides which index gets which
        /// style.
        /// </summary>
        internal readonly static TBrushStyle[] PatternStyles;
        public const TColor Tee_CircledShadowColor = (TColor)(10526880);
        /// <summary>
        /// Alias for the bsCilinder member, giving the correctly spelled name the same value.
        /// </summary>
        public const TBarStyle bsCylinder = TBarStyle.bsCilinder;
        #endregion

        #region
        static Series()
        {
            PiDegree = ((double)(0.017453292519943295));

            PatternStyles = new TBrushStyle[] { TBrushStyle.bsHorizontal, TBrushStyle.bsVertical,
             TBrushStyle.bsFDiagonal, TBrushStyle.bsBDiagonal, TBrushStyle.bsCross,
             TBrushStyle.bsDiagCross};
            DoNothing();
        }
        #endregion

        #region GetDefaultPattern
        internal static TBrushStyle GetDefaultPattern([In] int PatternIndex)
        {
            // 1 + i % 6 - 1 reduces to i % 6, so indices wrap every six: 7 gives 1, bsVertical. A
            // negative PatternIndex keeps its sign under C# % and throws IndexOutOfRangeException.
            TBrushStyle Result =
               PatternStyles[1 + PatternIndex % 6 - 1];
            return Result;
        }
        #endregion

        #region TeePointerDrawLegend
        public static void TeePointerDrawLegend(TSeriesPointer Pointer,
                                                TColor AColor,
          [In] TRect Rect, bool DrawPen,
          TSeriesPointerStyle AStyle)
        {

            // Without a parent chart there is no canvas, so nothing is drawn.
            if (Pointer.ParentChart != null)
            {
                Pointer.PrepareCanvas(Pointer.ParentChart.Canvas, AColor);
                // The legend lives on TCustomChart; if ParentChart is another type, as returns
                // null and the next line throws NullReferenceException.
                TCustomChart c2DChart = Pointer.ParentChart as TCustomChart;

                // A non-default legend symbol pen replaces the current pen and overrides the
                // caller's DrawPen flag.
                if (!c2DChart.Legend.Symbol.DefaultPen)
                {
                    c2DChart.Canvas.AssignVisiblePen(c2DChart.Legend.Symbol.Pen);
                    DrawPen = c2DChart.Legend.Symbol.Pen.Visible;
                }

                int MaxHoriz;
                int MaxVert;
                // With a pen the symbol is capped at a third of the rectangle, without one at half
                // plus one. For a 12 by 9 rectangle: 4 by 3 with pen, 7 by 5 without.
                if (DrawPen)
                {
                    MaxHoriz = (Rect.Right - Rect.Left) / 3;
                    MaxVert = (Rect.Bottom - Rect.Top) / 3;
                }
                else
                {
                    MaxHoriz = 1 + (Rect.Right - Rect.Left) / 2;
                    MaxVert = 1 + (Rect.Bottom - Rect.Top) / 2;
                }
                // Centres the pointer in the rectangle and uses its own size unless that exceeds
                // the cap.
                Pointer.DrawPointer(Pointer.ParentChart.Canvas,
                                    false,
                                     (Rect.Left + Rect.Right) / 2,
                                     (Rect.Top + Rect.Bottom) / 2,
                 Borland.Vcl.Units.Math.Min(Pointer.HorizSize, MaxHoriz),
                 Borland.Vcl.Units.Math.Min(Pointer.VertSize, MaxVert),
                                     AColor, AStyle);
            }
        }
        #endregion

        #region RegisterTeeStandardSeries
        public static void RegisterTeeStandardSeries()
        {
            // Six series pass only a caption; pie, horizontal line and horizontal area also pass
            // the standard page message and 1.
            Chart.Units.Chart.RegisterTeeSeries(TLineSeries.LineSeriesPrototype.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryLine);
            Chart.Units.Chart.RegisterTeeSeries(TBarSeries.BarSeriesDefaults.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryBar);
            Chart.Units.Chart.RegisterTeeSeries(THorizBarSeries.HorizBarSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryHorizBar);
            Chart.Units.Chart.RegisterTeeSeries(TAreaSeries.SeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryArea);
            Chart.Units.Chart.RegisterTeeSeries(TPointSeries.PointSeriesGallery.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryPoint);
            Chart.Units.Chart.RegisterTeeSeries(TPieSeries.PieSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryPie, TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 1);
            Chart.Units.Chart.RegisterTeeSeries(TFastLineSeries.FastLineSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryFastLine);
            Chart.Units.Chart.RegisterTeeSeries(THorizLineSeries.HorizLineSeriesPrototype.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryHorizLine, TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 1);
            Chart.Units.Chart.RegisterTeeSeries(THorizAreaSeries.HorizAreaSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryHorizArea, TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 1);
        }
        #endregion

        #region DoNothing
        /// <summary>
        /// Empty body; calling it from another unit still triggers the static constructor, so
        /// PiDegree and PatternStyles get set.
        /// </summary>
        public static void DoNothing()
        {
        }
        #endregion
    }
}

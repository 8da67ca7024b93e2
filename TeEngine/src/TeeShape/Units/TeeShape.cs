/*
 * Registers the shape series by passing its prototype, the shape caption, the standard gallery
 * page message and 2 to Chart.RegisterTeeSeries from a static constructor that runs before the
 * class is first used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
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

namespace TeeShape.Units
{
    public sealed class TeeShape
    {
        #region
        static TeeShape()
        {
            RegisterShapeSeries();
        }
        #endregion

         #region RegisterShapeSeries
        public static void RegisterShapeSeries()
        {
            Chart.Units.Chart.RegisterTeeSeries(TChartShape.ChartShapeClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryShape,
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 2);
        }
        #endregion
    }
}

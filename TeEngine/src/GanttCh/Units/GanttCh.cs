/*
 * Passes the Gantt series prototype to Chart.RegisterTeeSeries in a static constructor, which the
 * runtime runs before the class's first use, so no explicit call is needed.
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

namespace GanttCh.Units
{
    #region GanttCh
    public sealed class GanttCh
    {
        #region
        static GanttCh()
        {
            RegisterGanttSeries();
        }
        #endregion

        #region RegisterGanttSeries
        public static void RegisterGanttSeries()
        {
            // Same argument shape as the bubble registration: Gantt caption, standard page, 1.
            Chart.Units.Chart.RegisterTeeSeries(TGanttSeries.GanttSeriesClassInfo.Prototype,
                TeeConst.Units.TeeConst.TeeMsg_GalleryGantt, TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 1);
        }
        #endregion
    }
    #endregion
}

/*
 * Hands the arrow series prototype to Chart.RegisterTeeSeries from a static constructor, so the
 * first use of this class performs the registration without any explicit call.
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
using TeCanvas;
using TeCanvas.Units;

namespace ArrowCha.Units
{
    #region ArrowCha
    public sealed class ArrowCha
    {
        #region
        static ArrowCha()
        {
            RegisterArrowSeries();
        }
        #endregion

        #region RegisterArrowSeries
        public static void RegisterArrowSeries()
        {
            // Uses the arrow caption with the extended gallery page, where the bubble and Gantt
            // registrations use the standard page.
            Chart.Units.Chart.RegisterTeeSeries(TArrowSeries.ArrowSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryArrow,
            TeeConst.Units.TeeConst.TeeMsg_GalleryExtended, 2);
        }
        #endregion
    }
    #endregion
}

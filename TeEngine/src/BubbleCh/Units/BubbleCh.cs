/*
 * Hands the bubble series prototype to Chart.RegisterTeeSeries from a static constructor, so the
 * registration happens once the class is first used.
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

namespace BubbleCh.Units
{
    #region BubbleCh
    public sealed class BubbleCh
    {

        #region
        static BubbleCh()
        {
            RegisterBubbleSeries();
        }
        #endregion

        #region RegisterBubbleSeries
        public static void RegisterBubbleSeries()
        {
            // Passes the bubble caption, the standard gallery page message and 1 as the final
            // argument.
            Chart.Units.Chart.RegisterTeeSeries(TBubbleSeries.BubbleSeriesClassInfo.Prototype, TeeConst.Units.TeeConst.TeeMsg_GalleryBubble,
            TeeConst.Units.TeeConst.TeeMsg_GalleryStandard, 1);
        }
        #endregion
    }
    #endregion
}

using System;
using System.Linq;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Services.Interfaces.LogPlot;

namespace FENVITEC.IP.Kernel.LogPlot
{
    /// <summary>
    /// The session's open log plots, found by their identity among the plot factory's plots. This
    /// build has no log-plot window, so a plot's on-screen depths are those of its well.
    /// </summary>
    public class LogPlotManager : ILogPlotManager
    {
        public bool IsPlotStillActive(Guid plotUniqueID)
        {
            return FindLogPlot(plotUniqueID) != null;
        }

        public IPlot FindLogPlot(Guid plotUniqueID)
        {
            IPlotFactory factory = FENVITEC.IP.Services.Services.Instance.GetService<IPlotFactory>();
            return factory == null ? null : factory.Plots.FirstOrDefault(plot => plot.UniqueID == plotUniqueID);
        }

        public void GetLastOnScreenDepthsForPlot(IPlot plot, out double topDepth, out double bottomDepth)
        {
            var depthCurve = ((Plot)plot).Well.DepthCurve;
            topDepth = depthCurve.TopDepth;
            bottomDepth = depthCurve.BottomDepth;
        }
    }
}

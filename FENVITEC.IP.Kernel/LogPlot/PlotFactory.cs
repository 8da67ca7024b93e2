using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.API.UI.LogPlot;

namespace FENVITEC.IP.Kernel.LogPlot
{
    /// <summary>
    /// Makes the session's log plots and keeps them while their wells stay loaded. This build has
    /// no log-plot window: a plot holds its tracks and settings, and draws only when exported as
    /// an image; ShowForm and the default presentation (this build keeps none) change nothing.
    /// </summary>
    public class PlotFactory : IPlotFactory
    {
        private readonly List<Plot> plots = new List<Plot>();

        public IPlot CreatePlot(IWell well)
        {
            return CreatePlot(new LogPlotCreationSettings(well));
        }

        public IPlot CreatePlot(IWell well, bool setDefaultButton, bool showForm, bool loadDefaultPlot, bool plotHorizontal)
        {
            return CreatePlot(well, setDefaultButton, showForm, loadDefaultPlot, plotHorizontal, null);
        }

        public IPlot CreatePlot(IWell well, bool setDefaultButton, bool showForm, bool loadDefaultPlot, bool plotHorizontal, ICurve depthCurve)
        {
            return CreatePlot(new LogPlotCreationSettings(well)
            {
                SetPresentationAsDefault = setDefaultButton, ShowForm = showForm, LoadDefaultPresentation = loadDefaultPlot,
                PlotAsHorizontal = plotHorizontal, DepthCurve = depthCurve
            });
        }

        /// <summary>A plot of a loaded well; null when the well is null or not loaded.</summary>
        public IPlot CreatePlot(LogPlotCreationSettings plotSettings)
        {
            var well = plotSettings.Well;
            if (well == null || !well.IsLoaded)
                return null;
            plots.RemoveAll(p => !p.IsValid);
            var plot = new Plotting.TPlot(well, plotSettings.DepthCurve ?? well.DepthCurve, plotSettings.PlotAsHorizontal,
                plots.Select(p => p.IndexNumber).DefaultIfEmpty(0).Max() + 1);
            if (plotSettings.DisplaySettings != null)
                plot.UpdateDisplaySettings(plotSettings.DisplaySettings);
            plots.Add(plot);
            return plot;
        }

        public IEnumerable<IPlot> Plots
        {
            get { return plots.Where(p => p.IsValid).ToArray(); }
        }

        public IPlot ActivePlot
        {
            get { return plots.LastOrDefault(p => p.IsValid); }
        }
    }
}

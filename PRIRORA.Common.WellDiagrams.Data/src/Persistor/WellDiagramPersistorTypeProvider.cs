/*
 * Supplies a fixed list of eleven concrete diagram, completion, plot and settings classes through
 * the type provider interface.
 */
using System;
using System.Collections.Generic;
using PRIRORA.Common.WellDiagrams.Data.Completion;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Plot;
using PRIRORA.Common.WellDiagrams.Data.Settings;

namespace PRIRORA.Common.WellDiagrams.Data.Persistor
{
    /// <summary>
    /// The classes a saved diagram may hold behind its interface-typed members.
    /// </summary>
    public class WellDiagramPersistorTypeProvider : IWellDiagramPersistorTypeProvider
    {
        public IEnumerable<Type> GetPersistedTypes()
        {
            // A new array is built on every call, so a caller that keeps or changes the returned
            // sequence has no effect on later calls.
            return new[]
            {
                typeof(WellDiagram), typeof(Trajectory), typeof(WellDiagramRenderingPreferences),
                typeof(DrilledSection), typeof(Pipe), typeof(Tube), typeof(CementSection), typeof(HardwareItem),
                typeof(PlotSection), typeof(PlotElement), typeof(ShadingPlotSettings)
            };
        }
    }
}

/*
 * Contract for a view that takes a well and candidate scenarios through settable properties and
 * reports the user's choices through get-only ones, along with a validity flag and a
 * selection-changed event.
 */
#region Imports

using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic;
using FENVITEC.IP.SyntheticSeismic.UI.Events;
using FENVITEC.IP.UI.WinForms.Components;

#endregion

namespace FENVITEC.IP.SyntheticSeismic.UI.Interfaces
{
    public interface ISyntheticSeismicPlotSettingsView
    {
        SyntheticSeismicWell Well { get; set; }

        List<SyntheticSeismogramScenarioParameters> AvailableScenarios { get; set; }
        /// <summary>
        /// Get-only, unlike AvailableScenarios, so the implementing view decides which of the
        /// offered scenarios are selected.
        /// </summary>
        List<SyntheticSeismogramScenarioParameters> SelectedScenarios { get; }
        ICurve SelectedDepthCurve { get; }
        ICurve SelectedTimeCurve { get; }
        IZoneSet SelectedZoneTop { get; }
        bool ShowZonesTops { get; }
        PlotIndexType SelectedPlotPrimaryIndex { get; }
        /// <summary>
        /// The implementing view decides what makes the current selections valid.
        /// </summary>
        bool IsValid { get; }

        event EventHandler<SyntheticSeismicScenarioEventArgs> ScenarioSelectedChanged;
    }
}

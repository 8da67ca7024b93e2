/*
 * Four plot-settings specifications, each storing a message in Reason when IsSatisfiedBy fails.
 * The scenario check needs at least one scenario and a gather curve in the well for each scenario.
 * The depth and time checks first run DepthOrTimeSelectedSpecification, then check the curve
 * required by the primary index and its CurveType. The zones/tops check needs a zone/top whenever
 * zones/tops are shown.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Utils;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.UI.Interfaces;

namespace FENVITEC.IP.SyntheticSeismic.UI.Validation
{
	public class ScenariosSelectedSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
	{
		private string _Reason = string.Empty;

		public string Reason { get { return _Reason; } }

		public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
		{
			if (entity == null || entity.SelectedScenarios == null || entity.SelectedScenarios.Count == 0)
			{
				_Reason = "At least one scenario must be selected for plotting.";
				return false;
			}

			// This runs only after the null and empty checks, so the helper gets a non-null view
			// and at least one scenario.
			if (ScenarioCurvesAreMissing(entity))
			{
				_Reason = "Curves do not exist for all selected scenarios. You may need to perform a run.";
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true at the first scenario that has no gather curve name or whose curve the well
		/// lookup returns as null; it returns false only when every scenario's curve is found.
		/// </summary>
		private bool ScenarioCurvesAreMissing(ISyntheticSeismicPlotSettingsView entity)
		{
			var well = entity.Well.Well;

			foreach (var scenario in entity.SelectedScenarios)
			{				
				var curveName = scenario.GatherCurveName;

				if (string.IsNullOrEmpty(curveName)) return true;
				// A name without ':' is combined with the scenario's output set name by
				// CurveUtils.GetFullCurveName before the lookup.
				if (curveName.IndexOf(':') < 0) curveName = CurveUtils.GetFullCurveName(scenario.OutputSetName, scenario.GatherCurveName);
				var curve = well.FindCurve(curveName, true);
				if (curve == null) return true;
			}
			return false;
		}
	}

    public class DepthIndexSelectedSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
    {
        private const string depthCurveType = "Depth";
        private string _Reason = string.Empty;

        public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
        {
            var depthOrTimeSelected = new DepthOrTimeSelectedSpecification();

            // The shared check also rejects a null view, so the entity dereferences below cannot
            // hit null.
            if (!depthOrTimeSelected.IsSatisfiedBy(entity)) {
                _Reason = depthOrTimeSelected.Reason;
                return false;
            }

            if (entity.SelectedDepthCurve == null && entity.SelectedPlotPrimaryIndex == PlotIndexType.Depth)
            {
                _Reason = string.Format("A depth curve must be selected if the primary index is set to '{0}'.", PlotIndexType.Depth.ToString());
                return false;
            }

			// Any selected depth curve must have CurveType exactly "Depth", even when time is the
			// primary index.
			if (entity.SelectedDepthCurve != null && entity.SelectedDepthCurve.CurveType != depthCurveType)
			{
				_Reason = string.Format("The depth curve must be of type '{0}'.", depthCurveType);
				return false;
			}

            return true;
        }

        public string Reason { get { return _Reason; } }
    }

    public class TimeIndexSelectedSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
    {
        private const string timeCurveType = "Time";
        private string _Reason = string.Empty;

        public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
        {
            var depthOrTimeSelected = new DepthOrTimeSelectedSpecification();

            if (!depthOrTimeSelected.IsSatisfiedBy(entity))
            {
                _Reason = depthOrTimeSelected.Reason;
                return false;
            }

            // The same pattern as the depth check: time as primary index needs a time curve, and
            // any time curve must have CurveType "Time".
            if (entity.SelectedTimeCurve == null && entity.SelectedPlotPrimaryIndex == PlotIndexType.Time)
            {
                _Reason = string.Format("A time curve must be selected if the primary index is set to '{0}'.", PlotIndexType.Time.ToString());
                return false;
            }

			if (entity.SelectedTimeCurve != null && entity.SelectedTimeCurve.CurveType != timeCurveType)
			{
				_Reason = string.Format("The time curve must be of type '{0}'.", timeCurveType);
				return false;
			}
            return true;
        }

        public string Reason { get { return _Reason; } }
        
    }

    public class ZonesTopsSelectedSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
    {
        private string _Reason = string.Empty;

        public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
        {
            // Fails for a null view, or when zones/tops are shown but none is selected; with
            // ShowZonesTops false, a missing selection is fine.
            if (entity == null || entity.ShowZonesTops && entity.SelectedZoneTop == null)
            {
                _Reason = "Zone/Tops must be selected if 'Zones/tops set' is checked.";
                return false;
            }
            return true;
        }

        public string Reason { get { return _Reason; } }
    }
}

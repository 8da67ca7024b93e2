/*
 * Runs the scenario, depth index, time index and zones/tops specifications on one settings view,
 * joined with And. Only the combined result is kept. Its Reason is a single generic message, and
 * the sub-specifications' detailed reasons are not passed on.
 */
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.UI.Interfaces;

namespace FENVITEC.IP.SyntheticSeismic.UI.Validation
{
	public class PlotSelectionSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
	{
		private string _Reason = string.Empty;

		public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
		{
			var scenariosSelected = new ScenariosSelectedSpecification();
			var depthIndexSelected = new DepthIndexSelectedSpecification();
            var timeIndexSelected = new TimeIndexSelectedSpecification();
		    var zonesTopsSelected = new ZonesTopsSelectedSpecification();

			var validIndicesAndScenarios = scenariosSelected
					.And(depthIndexSelected)
                    .And(timeIndexSelected)
                    .And(zonesTopsSelected);

			var areValid = validIndicesAndScenarios.IsSatisfiedBy(entity);
			// Reason is reset to empty on success, so a message from an earlier failed check does
			// not stay.
			_Reason = areValid ? string.Empty : GetDescription();

			return areValid;
		}

		public string Reason { get { return _Reason; } }

		#region Methods

		private string GetDescription()
		{
			return "Invalid plot parameters.";
		}

		#endregion
	}
}

/*
 * A specification that a plot settings view has a depth curve or a time curve selected. It also
 * fails when the view itself is null.
 */
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.UI.Interfaces;

namespace FENVITEC.IP.SyntheticSeismic.UI.Validation
{
	public class DepthOrTimeSelectedSpecification : ISpecification<ISyntheticSeismicPlotSettingsView>
	{
		private string _Reason = string.Empty;

		public string Reason { get { return _Reason; } }

		public bool IsSatisfiedBy(ISyntheticSeismicPlotSettingsView entity)
		{
			// && binds tighter than ||, so this fails for a null view or when both curves are
			// null.
			if (entity == null || entity.SelectedDepthCurve == null && entity.SelectedTimeCurve == null)
			{
				_Reason = "Either depth or time index must be selected";
				return false;
			}

			return true;
		}
	}
}

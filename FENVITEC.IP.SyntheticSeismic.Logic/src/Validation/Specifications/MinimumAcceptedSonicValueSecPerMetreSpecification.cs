/*
 * Accepts a sonic value in seconds per metre when it is at or above a fixed minimum; a value
 * exactly equal to the minimum passes.
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation.Specifications
{
	public class MinimumAcceptedSonicValueSecPerMetreSpecification : ISpecification<double>
	{
		private const double minValidSonicInSecPerMetre = 8.202099737532808e-05;

		public bool IsSatisfiedBy(double entity)
		{
			return (entity >= minValidSonicInSecPerMetre);
		}

		public string Reason
		{
			// The reason is fixed text and does not include the value that was tested.
			get { return "The minimum accepted sonic value is 25 us/ft (80 us/m)"; }
		}
	}
}

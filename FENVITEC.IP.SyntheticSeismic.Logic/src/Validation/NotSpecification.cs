/*
 * Inverts a wrapped specification's result and puts " not " before its reason.
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	internal class NotSpecification<TEntity> : ISpecification<TEntity>
	{
		private ISpecification<TEntity> specification;

		internal NotSpecification(ISpecification<TEntity> x)
		{
			specification = x;
		}

		public bool IsSatisfiedBy(TEntity obj)
		{
			return !specification.IsSatisfiedBy(obj);
		}

		public string Reason
		{
			// The leading space means And(a, Not(b)) gives the reason "ra and  not rb", with two
			// spaces before "not".
			get { return " not " + specification.Reason; }
		}
	}
}

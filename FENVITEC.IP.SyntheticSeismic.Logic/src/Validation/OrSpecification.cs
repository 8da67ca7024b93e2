/*
 * Composes two specifications so that an entity passes when either passes, and joins their reasons
 * with " or ".
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	internal class OrSpecification<TEntity> : ISpecification<TEntity>
	{
		private ISpecification<TEntity> specification1;
		private ISpecification<TEntity> specification2;

		internal OrSpecification(ISpecification<TEntity> left, ISpecification<TEntity> right)
		{
			specification1 = left;
			specification2 = right;
		}

		public bool IsSatisfiedBy(TEntity obj)
		{
			// Uses short-circuit evaluation: when the left side passes, the right side is not
			// called.
			return specification1.IsSatisfiedBy(obj) || specification2.IsSatisfiedBy(obj);
		}

		public string Reason
		{
			get { return specification1.Reason + " or " + specification2.Reason; }
		}
	}
}

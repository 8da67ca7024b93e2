/*
 * Composes two specifications so that an entity passes only when both pass, and joins their
 * reasons with " and ".
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	/// <summary>
	/// The two specifications are fixed when it is built. If the left one fails, the right one is
	/// never evaluated.
	/// </summary>
	internal class AndSpecification<TEntity> : ISpecification<TEntity>
	{
		private ISpecification<TEntity> specification1;
		private ISpecification<TEntity> specification2;

		internal AndSpecification(ISpecification<TEntity> left, ISpecification<TEntity> right)
		{
			specification1 = left;
			specification2 = right;
		}

		public bool IsSatisfiedBy(TEntity obj)
		{
			return specification1.IsSatisfiedBy(obj) && specification2.IsSatisfiedBy(obj);
		}

		public string Reason
		{
			// Both reasons are always joined, whichever side failed, so the text names every
			// condition rather than the one that broke.
			get { return specification1.Reason + " and " + specification2.Reason; }
		}
	}
}

/*
 * Declares a predicate on an entity together with a Reason string.
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	public interface ISpecification<TEntity>
	{
		bool IsSatisfiedBy(TEntity entity);
		string Reason { get; }
	}
}

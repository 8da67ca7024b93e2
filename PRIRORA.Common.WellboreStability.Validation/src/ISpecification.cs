/*
 * A test on an entity, paired with a text that explains the outcome.
 */
namespace PRIRORA.Common.WellboreStability.Validation
{
    public interface ISpecification<TEntity>
    {
        bool IsSatisfiedBy(TEntity entity);
        string Reason { get; }
    }

 }

/*
 * Lets specifications be combined with fluent calls that wrap them in And, Or and Not composites.
 * Chaining nests left to right, so a.And(b).Or(c) evaluates as (a && b) || c.
 */
namespace FENVITEC.IP.SyntheticSeismic.Logic.Validation
{
	public static class ExtensionMethods
	{
		/// <summary>
		/// Builds a new composite and leaves both inputs unchanged, so one specification can be
		/// reused in several combinations.
		/// </summary>
		public static ISpecification<TEntity> And<TEntity>(this ISpecification<TEntity> left, ISpecification<TEntity> right)
		{
			return new AndSpecification<TEntity>(left, right);
		}

		public static ISpecification<TEntity> Or<TEntity>(this ISpecification<TEntity> left, ISpecification<TEntity> right)
		{
			return new OrSpecification<TEntity>(left, right);
		}

		public static ISpecification<TEntity> Not<TEntity>(this ISpecification<TEntity> specification)
		{
			return new NotSpecification<TEntity>(specification);
		}
	}
}

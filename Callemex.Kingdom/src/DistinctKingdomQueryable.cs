/*
 * Removes duplicate rows as a query step. Both paths wrap the current sequence in Distinct, and
 * the executable-context path then passes the context on to the base step.
 */
using System.Linq;

namespace Callemex
{
    internal class DistinctKingdomQueryable<TType> : KingdomQueryableBase<TType>
    {
        internal DistinctKingdomQueryable(IPostKingdomQuery<TType> previous) : base(previous)
        {

        }

        /// <summary>
        /// The projection argument is ignored, so only the incoming queryable decides the result.
        /// </summary>
        public override IQueryable<TInterim> Apply<TInterim>(IQueryable<TInterim> queryable, ISplitProjection<TType> projection)
        {
            return queryable.Distinct();
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> executableContext, ProcessQueryBase kingdom)
        {
            executableContext.ObjectSet = executableContext.ObjectSet.Distinct();
            base.ApplyToExecutableContext(executableContext, kingdom);
        }
    }
}

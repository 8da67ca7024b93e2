using System.Linq;
using System.Linq.Expressions;

namespace Callemex
{
    /// <summary>
    /// A link in a chain of query steps. Each step points back to the step chained before it.
    /// </summary>
    public abstract class KingdomQueryableBase<TType> : IKingdomQueryable<TType>
    {
        public IPostKingdomQuery<TType> Previous { get; private set; }

        protected KingdomQueryableBase(IPostKingdomQuery<TType> previous)
        {
            Previous = previous;
        }

        protected KingdomQueryableBase()
            : this(null)
        {
        }

        /// <summary>
        /// By default a step adds nothing to the context. Subclasses override this to change it.
        /// </summary>
        /// <summary>
        /// By default a step leaves the projected query as it is.
        /// </summary>
        public virtual IQueryable<TInterim> Apply<TInterim>(IQueryable<TInterim> queryable, ISplitProjection<TType> projection)
        {
            return queryable;
        }

        public virtual void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom) where TInterim : class
        {
        }
    }
}

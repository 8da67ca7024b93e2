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
        public virtual void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom) where TInterim : class
        {
        }
    }
}

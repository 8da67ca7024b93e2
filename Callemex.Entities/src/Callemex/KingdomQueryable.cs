/*
 * Concrete query step over Callemex entities that keeps the base behaviour; the parameterless
 * constructor starts a chain with no previous step.
 */
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;

namespace Callemex
{
    public class KingdomQueryable<TType> : KingdomQueryableBase<TType>
        where TType : class, ICallemexEntity
    {
        internal KingdomQueryable(IPostKingdomQuery<TType> previous)
            : base(previous)
        {
        }

        public KingdomQueryable()
            : this(null)
        {
        }
    }
}

/*
 * Keeps only entities whose owning author id is in a fixed list. At execution it builds an
 * owner-id selector for the interim type, filters the object set with WhereIn against the list,
 * and then hands the context to the base step.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

using Callemex.Data.Objects;
using Callemex.Entities;

namespace Callemex
{
    internal class ForAuthorIdsKingdomQueryable<TType> : KingdomQueryable<TType> where TType : class, ICallemexEntity
    {
        private readonly List<int> _authorIds;

        internal ForAuthorIdsKingdomQueryable(IKingdomQueryable<TType> previous, List<int> authorIds) : base(previous)
        {
            _authorIds = authorIds;
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            var parameterExpression = Expression.Parameter(typeof(TInterim));
            var lambda = KingdomQueryableTypeExtensions.GetOwningAuthorIdLambdaExpression<TInterim>(typeof(TInterim), parameterExpression);

            // An interim type with no owner-id selector gets no filter, so every row passes.
            if(lambda.IsNotNull())
            {
                context.ObjectSet = context.ObjectSet.WhereIn(lambda, _authorIds);
            }

            base.ApplyToExecutableContext<TInterim>(context, kingdom);
        }
    }
}

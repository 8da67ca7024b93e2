/*
 * Limits a query by which authors own its rows, using a rule set by the AuthorType given at
 * construction. At execution it builds expression trees over the interim type. These are either an
 * equality test on OwningAuthorId or a WhereIn over author ids taken from the process query. It
 * then passes the context to the base step.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using Callemex.Data.Objects;
using Callemex.Entities;

namespace Callemex
{
    internal class ForAuthorKingdomQueryable<TType> : KingdomQueryable<TType>
        where TType : class, ICallemexEntity
    {
        private readonly AuthorType _authorType;

        internal ForAuthorKingdomQueryable(IKingdomQueryable<TType> previous, AuthorType authorType) : base(previous)
        {
            _authorType = authorType;
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            var parameterExpression = Expression.Parameter(typeof(TInterim));
            var authorId = kingdom.CurrentAuthorId;

            // The property is found by name through reflection. An interim type without
            // OwningAuthorId skips the switch, so no filter applies and even an unknown AuthorType
            // does not throw.
            if(parameterExpression.Type.GetProperties().Any(b => b.Name == "OwningAuthorId"))
            {
                switch(_authorType)
                {
                    case AuthorType.Current:
                        context.ObjectSet = context.ObjectSet.Where(Expression.Lambda<Func<TInterim, bool>>(Expression.Equal(Expression.Property(parameterExpression, "OwningAuthorId"), Expression.Constant(authorId, typeof(int))), parameterExpression));
                        break;
                    case AuthorType.Visible:
                        context.ObjectSet = context.ObjectSet.WhereIn(Expression.Lambda<Func<TInterim, int>>(Expression.Property(parameterExpression, "OwningAuthorId"), parameterExpression), kingdom.VisibleAuthorIds);
                        break;
                    case AuthorType.CurrentAndPublic:
                        // Admits the current author and the project's public author. The cast
                        // requires the process query to be a ProcessQuery, or it throws
                        // InvalidCastException.
                        context.ObjectSet = context.ObjectSet.WhereIn(Expression.Lambda<Func<TInterim, int>>(Expression.Property(parameterExpression, "OwningAuthorId"), parameterExpression), authorId, ((ProcessQuery)kingdom).Project.PublicAuthorId);
                        break;
                    // All leaves the object set unfiltered.
                    case AuthorType.All:
                        break;
                    default:
                        // Reached only for an AuthorType value outside the handled cases.
                        throw new ArgumentOutOfRangeException();
                }
            }

            base.ApplyToExecutableContext<TInterim>(context, kingdom);
        }
    }
}

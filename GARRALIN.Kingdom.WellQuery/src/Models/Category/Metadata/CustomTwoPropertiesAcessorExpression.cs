using System;
using System.Linq.Expressions;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.Category.Metadata
{
    /// <summary>
    /// A subclass of TwoPropertiesAcessorExpression.
    /// </summary>
    /// <typeparam name="TU">The type that contains the second property being searched.</typeparam>
    public class CustomTwoPropertiesAcessorExpression<TU> : TwoPropertiesAcessorExpression<TU>
    {
        /// <summary>
        /// Adds nothing to the base class; it only makes a distinct type so categories can be told
        /// apart.
        /// </summary>
        public CustomTwoPropertiesAcessorExpression(Expression<Func<Borehole, object>> firstExpression, Expression<Func<TU, object>> secondExpression) :
            base(firstExpression, secondExpression)
        {
        }
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// Turns "the selected property is one of these values" into the equalities
    /// (property == value1) || (property == value2) || ..., which every query provider can
    /// translate, in place of a Contains call on a list.
    /// </summary>
    internal class VisitAndReplaceContains<TValue>
    {
        internal Expression<Func<TElement, bool>> VisitAndReplaceContainsPerform<TElement>(IEnumerable<TValue> values, Expression<Func<TElement, TValue>> propertySelector)
        {
            var body = values
                .Select(value => (Expression)Expression.Equal(propertySelector.Body, Expression.Constant(value, typeof(TValue))))
                .Aggregate(Expression.OrElse);
            return Expression.Lambda<Func<TElement, bool>>(body, propertySelector.Parameters);
        }
    }
}

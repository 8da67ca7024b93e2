/*
 * The contract for category metadata: a Borehole lambda, its text form, a by-name text, a second
 * expression's text and parameter, and the result type, all settable.
 */
using System;
using System.Linq.Expressions;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.Category.Metadata
{
    public interface ICategoryMetadata
    {
        Expression<Func<Borehole, object>> Expression { get; set; }
        System.Type PropertyType { get; set; }
        string ExpressionString { get; set; }

        /// <summary>
        /// Used in subquery calls, by name only.
        /// </summary>
        string ExpressionStringByName { get; set; }

        string SecondExpressionString { get; set; }
        string SecondExpressionParameter { get; set; }
    }
}

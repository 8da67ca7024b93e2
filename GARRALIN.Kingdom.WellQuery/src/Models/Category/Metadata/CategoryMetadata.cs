/*
 * A plain holder for category metadata with public setters: a lambda over Borehole, its expression
 * text, a by-name text, a second expression's text and parameter name, and a System.Type.
 */
using System;
using System.Linq.Expressions;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.Category.Metadata
{
    public class CategoryMetadata : ICategoryMetadata
    {
        public Expression<Func<Borehole, object>> Expression { get; set; }
        public System.Type PropertyType { get; set; }
        public string SecondExpressionString { get; set; }
        public string SecondExpressionParameter { get; set; }
        public string ExpressionString { get; set; }
        public string ExpressionStringByName { get; set; }

        public CategoryMetadata(string expressionString, System.Type propertyType)
        {
            ExpressionString = expressionString;
            PropertyType = propertyType;
        }

        /// <summary>
        /// The parameterless form leaves every property null. PropertyAccessorExpression relies on
        /// it and then fills the properties in its own constructor.
        /// </summary>
        public CategoryMetadata()
        {
        }
    }
}

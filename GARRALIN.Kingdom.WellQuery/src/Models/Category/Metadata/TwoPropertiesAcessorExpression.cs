using System;
using System.Linq;
using System.Linq.Expressions;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.Category.Metadata
{
    /// <summary>
    /// Subclass of PropertyAccessorExpression to support complex queries like 'Deviation Survey list'. In such queries,
    /// the user is required to select one or more deviation surveys for one or more borehole names or ids. This metadata
    /// class makes it easier to work with such complex queries by providing more types and expression strings.
    /// </summary>
    /// <typeparam name="TU">The type that contains the second property being searched.</typeparam>
    public class TwoPropertiesAcessorExpression<TU> : PropertyAccessorExpression
    {
        /// <summary>
        /// The base constructor already sets ExpressionString and PropertyType from
        /// firstExpression. The lines below set them again to the same values.
        /// </summary>
        public TwoPropertiesAcessorExpression(Expression<Func<Borehole, object>> firstExpression, Expression<Func<TU, object>> secondExpression) : base(firstExpression)
        {
            ExpressionString = GetExpressionString(firstExpression);
            PropertyType = GetPropertyType(firstExpression);
            SecondExpressionString = GetSecondExpressionString(secondExpression);
            SecondExpressionParameter = GetSecondExpressionParameter(secondExpression);
        }

        /// <summary>
        /// Example: "d =&gt; Convert(d.Name)" gives ".Name)". Trimming ')' leaves ".Name", and the
        /// result is "d.Name", keeping the lambda's own parameter name.
        /// </summary>
        private static string GetSecondExpressionString(Expression<Func<TU, object>> expression)
        {
            // Mono writes a boxing conversion with its target type, as in "Convert(d.Name, Object)".
            string expressionBody = expression.Body.ToString().Replace(", Object)", ")");
            int propertyIndex = expressionBody.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);
            // Trim(')') removes only trailing parentheses. A leading "Convert(" stays before the
            // dot and is dropped by the Substring.
            string substring = expressionBody.Substring(propertyIndex).Trim(')').Trim();
            return $"{GetSecondExpressionParameter(expression)}{substring}";
        }

        private static string GetSecondExpressionParameter(Expression<Func<TU, object>> expression)
        {
            // Returns the lambda parameter's name, for example "d". The second string is built to
            // be bound to that name.
            return expression.Parameters.First().ToString();
        }
    }
}

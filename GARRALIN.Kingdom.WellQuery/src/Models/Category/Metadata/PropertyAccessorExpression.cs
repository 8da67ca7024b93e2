using System;
using System.Linq.Expressions;
using System.Reflection;
using Callemex;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.Category.Metadata
{
    /// <summary>
    /// Turns a borehole lambda into a string of the form "b.Property" for query text.
    /// </summary>
    public class PropertyAccessorExpression : CategoryMetadata
    {
        /// <summary>
        /// With extractPropertyType set to false, PropertyType is never set here. The caller must
        /// then assign it, or it stays null.
        /// </summary>
        public PropertyAccessorExpression(Expression<Func<Borehole, object>> expression, 
            Expression<Func<Borehole, object>> expressionByName = null, bool extractPropertyType = true)
        {
            Expression = expression;
            ExpressionString = GetExpressionString(expression);
            // The by-name string is set only when a second lambda is given; otherwise it stays
            // null.
            if (expressionByName.IsNotNull())
            {
                ExpressionStringByName = GetExpressionString(expressionByName);
            }
            if (extractPropertyType)
            {
                PropertyType = GetPropertyType(expression);
            }
        }

        /// <summary>
        /// Example: "Convert(x.TotalDepth)" becomes "x.TotalDepth", which becomes "b.TotalDepth".
        /// The text before the first dot is swapped for "b". With no dot, IndexOf returns -1 and
        /// Substring throws.
        /// </summary>
        protected string GetExpressionString(Expression<Func<Borehole, object>> expression)
        {
            string expressionBody = RemoveConvertFromExpression(expression.Body.ToString());
            int propertyIndex = expressionBody.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);
            string substring = expressionBody.Substring(propertyIndex).Trim();
            return $"b{substring}";
        }

        /// <summary>
        /// Object properties that aren't strings put the Convert( and ) in the expression.
        /// Example: Convert(ReferenceElevation)
        /// This stuff is incorrect because this becomes a string to be combined with others to create the
        /// expression.
        /// </summary>
        private static string RemoveConvertFromExpression(string expressionBody)
        {
            // Mono writes a boxing conversion with its target type, "Convert(x.TotalDepth, Object)";
            // the type is dropped so that both forms read "Convert(x.TotalDepth)".
            expressionBody = expressionBody.Replace(", Object)", ")");
            // Only a body that starts with Convert( is unwrapped. Replace removes every "Convert("
            // and then cuts at the last ")", so one trailing parenthesis is dropped.
            if (expressionBody.StartsWith("Convert("))
            {
                expressionBody = expressionBody.Replace("Convert(", string.Empty);
                int indexOfEndParenthesis = expressionBody.LastIndexOf(")", StringComparison.OrdinalIgnoreCase);
                expressionBody = expressionBody.Substring(0, indexOfEndParenthesis);
            }
            return expressionBody;
        }

        /// <summary>
        /// Here we look at the expression and determine how we will get the type.
        /// Some properties are memberexpressions and some are methodcallexpressions.
        /// </summary>
        public System.Type GetPropertyType(Expression<Func<Borehole, object>> expression)
        {
            LambdaExpression lambdaExpression = expression;

            MemberExpression memberExpression;

            // A boxed value type (for example a double property) arrives as a Convert unary node
            // around the member or call.
            if (lambdaExpression.Body is UnaryExpression)
            {
                UnaryExpression unaryExpression = (UnaryExpression)lambdaExpression.Body;
                memberExpression = unaryExpression.Operand as MemberExpression;
                // For a GetDateFromLargestInterval type of call
                MethodCallExpression madeByAnAlien = unaryExpression.Operand as MethodCallExpression;
                if (memberExpression != null)
                {
                    // The cast throws if the member is a field and not a property.
                    return ((PropertyInfo)memberExpression.Member).PropertyType;
                }
                if (madeByAnAlien != null)
                {
                    return madeByAnAlien.Method.ReturnType;
                }
            }
            else
            {
                memberExpression = lambdaExpression.Body as MemberExpression;
                // For a GetDateFromLargestInterval type of call
                MethodCallExpression methodCallExpression = lambdaExpression.Body as MethodCallExpression;

                if (memberExpression != null)
                {
                    return ((PropertyInfo)memberExpression.Member).PropertyType;
                }
                if (methodCallExpression != null)
                {
                    // for a GetDateFromLargestInterval type of call
                    return methodCallExpression.Method.ReturnType;
                }
            }
            // Any other body shape, such as a nested chain or a constant, ends up here.
            throw new Exception("Unable to determine property type. Consider setting extractPropertyType to false and provide explicit Property Type.");
        }
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// The comparisons that LambdaExpressionHelper builds.
    /// </summary>
    internal enum ExpressionLogicalOperator
    {
        Eq,
        NotEq,
        GreaterThanOrEqual,
        LtEq,
    }

    /// <summary>
    /// The parameter of a lambda over TEntity.
    /// </summary>
    internal class TypeExpression<TEntity>
    {
        private readonly ParameterExpression _parameter;

        internal TypeExpression(string name)
        {
            _parameter = Expression.Parameter(typeof(TEntity), name);
        }

        internal Expression CreateExpression()
        {
            return _parameter;
        }
    }

    /// <summary>
    /// A property of the lambda parameter, found also when it is not public.
    /// </summary>
    internal class LambdaExpressionMember<TEntity>
    {
        private readonly TypeExpression<TEntity> _parameter;
        private readonly string _propertyName;

        internal LambdaExpressionMember(TypeExpression<TEntity> parameter, string propertyName)
        {
            _parameter = parameter;
            _propertyName = propertyName;
        }

        internal Expression CreateExpression()
        {
            return Expression.Property(_parameter.CreateExpression(), _propertyName);
        }
    }

    internal static class LambdaExpressionHelper
    {
        /// <summary>
        /// Compares two expressions; a right side of another type (a plain constant against a
        /// nullable property) is converted to the left side's type.
        /// </summary>
        internal static Expression CompareExpressions(Expression left, Expression right, ExpressionLogicalOperator logicalOperator)
        {
            if (right.Type != left.Type)
            {
                right = Expression.Convert(right, left.Type);
            }

            switch (logicalOperator)
            {
                case ExpressionLogicalOperator.Eq:
                    return Expression.Equal(left, right);
                case ExpressionLogicalOperator.NotEq:
                    return Expression.NotEqual(left, right);
                case ExpressionLogicalOperator.GreaterThanOrEqual:
                    return Expression.GreaterThanOrEqual(left, right);
                case ExpressionLogicalOperator.LtEq:
                    return Expression.LessThanOrEqual(left, right);
                default:
                    throw new ArgumentOutOfRangeException("logicalOperator");
            }
        }
    }
}

/*
 * Returns the MemberInfo named by a lambda such as () => Prop, unwrapping a conversion node when
 * the member is cast. Other shapes throw InvalidCastException.
 */
using System.Linq.Expressions;
using System.Reflection;

namespace Callemex.Linq.Expressions
{
	public static class ExpressionExtensions
	{
		public static MemberInfo GetMemberInfo(this Expression expression)
		{
			var lambda = (LambdaExpression)expression;

			MemberExpression body;
			if (lambda.Body is UnaryExpression)
			{
				var ubody = (UnaryExpression)lambda.Body;
				body = (MemberExpression)ubody.Operand;
			}
			else
			{
				body = (MemberExpression)lambda.Body;
			}

			return body.Member;
		}
	}
}

using System;
using System.Linq.Expressions;

namespace DALDELIO.Common.Utils.Net20
{
    /// <summary>The name of a member of T, taken from a lambda, for data binding without literal names.</summary>
    public static class NameOf<T>
    {
        public static string Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var body = property.Body;
            var conversion = body as UnaryExpression;
            if (conversion != null)
                body = conversion.Operand;
            return ((MemberExpression)body).Member.Name;
        }
    }
}

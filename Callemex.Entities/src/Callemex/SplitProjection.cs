/*
 * Splits a projection into a database part and an in-memory part. The database part is an
 * entity-to-POCO expression handed to the query getters. The in-memory part is a compiled delegate
 * run over each returned row. Convert rewrites a key selector written against the result type into
 * a lambda over the interim POCO type by matching expression text against the recorded property
 * information. QueryFromObjectSet picks a getter from the context parameters, then maps the rows
 * through the delegate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace Callemex
{
    public abstract class SplitProjection<TType, TResult> : ISplitProjection<TResult> where TType : class
    {
        protected SplitProjection()
        {
        }

        public abstract Expression Convert<TKey>(Expression<Func<TResult, TKey>> expression);

        public abstract IEnumerable<TResult> QueryFromObjectSet(ExecutableContext<TType> context, ProcessQueryBase kingdom, IList<IPostKingdomQuery<TResult>> postSelectQueryables);
    }

    public class SplitProjection<TType, TInterim, TResult> : SplitProjection<TType, TResult>
        where TType : class
    {
        internal SplitProjection(Expression<Func<TType, TInterim>> entityToPoco, Expression<Func<TInterim, TResult>> postDatabaseExpression, Collection<TypeInfo> typeInfos)
        {
            TypeInfos = typeInfos;
            // The post-database expression is compiled once here. EntityToPoco stays an expression
            // tree because it is passed into the getters.
            PostDatabaseExpression = postDatabaseExpression.Compile();
            EntityToPoco = entityToPoco;
        }

        internal Expression<Func<TType, TInterim>> EntityToPoco { get; private set; }

        internal Collection<TypeInfo> TypeInfos { get; private set; }

        internal Func<TInterim, TResult> PostDatabaseExpression { get; private set; }

        public override Expression Convert<TKey>(Expression<Func<TResult, TKey>> expression)
        {
            // For example, the body r.Well.Name becomes "Well.Name", with the parameter name and
            // first dot dropped.
            var expressionBody = RemoveFirstParameter(expression.Body);
            var matchName = string.Empty;
            // Only the first TypeInfo is searched, by comparing text against GetExpression for
            // each property.
            var property = TypeInfos.First().Properties.FirstOrDefault(b => GetExpression(b) == expressionBody);
            if (property.IsNotNull())
            {
                matchName = property.Name;
            }
            else if (TypeInfos.First().Properties.Count == 1)
            {
                // With a single property, its name is used. If that name is null, the whole lambda
                // text after its first dot is used, e.g. "r => r.Well.Name" gives "Well.Name".
                matchName = TypeInfos.First().Properties.First().Name != null ? TypeInfos.First().Properties.First().Name : RemoveFirstParameter(expression);
            }

            if (!string.IsNullOrEmpty(matchName))
            {
                var pocoParameterExpr = Expression.Parameter(typeof(TInterim));
                return Expression.Lambda(Expression.Property(pocoParameterExpr, matchName), pocoParameterExpr);
            }

            // This is the fallback when nothing matched exactly. It keeps properties whose text
            // appears inside the key text and takes the one with the fewest extra dots. For
            // "Well.Location.X", "Well.Location" (difference 1) beats "Well" (difference 2). If no
            // property text appears, First throws InvalidOperationException.
            var matchGroup =
                TypeInfos.First()
                   .Properties.Where(b => expressionBody.Contains(GetExpression(b)))
                   .Select(b => new { b, difference = expressionBody.Count(c => c == '.') - GetExpression(b).Count(c => c == '.') })
                   .GroupBy(b => b.difference, b => b)
                   .OrderBy(b => b.Key)
                   .First(b => b.Key == b.Min(c => c.difference))
                   .First();
            // The leftover text, e.g. ".X", is split on dots with empty parts skipped. Each
            // segment is chained as a property access after the matched property, giving p =>
            // p.Location.X.
            var definedValue = expressionBody.Replace(GetExpression(matchGroup.b), string.Empty);
            var localParamExpr = Expression.Parameter(typeof(TInterim));
            return Expression.Lambda(definedValue.Split('.').Where(b => !string.IsNullOrWhiteSpace(b)).Aggregate(Expression.Property(localParamExpr, matchGroup.b.Name), Expression.Property), localParamExpr);
        }

        private static string GetExpression(PropertyInformation b)
        {
            // The destination name is used when set; otherwise the original expression text minus
            // its parameter.
            return b.DestinationAssignmentPropertyName.IsNotNull()
                      ? b.DestinationAssignmentPropertyName
                      : RemoveFirstParameter(b.OriginalExpression);
        }

        private static string RemoveFirstParameter(Expression expression)
        {
            var localExpression = expression.ToString().Trim();
            // With no dot, IndexOf returns -1, so the whole trimmed text is returned.
            return localExpression.Substring(localExpression.IndexOf('.') + 1);
        }

        public override IEnumerable<TResult> QueryFromObjectSet(ExecutableContext<TType> context, ProcessQueryBase kingdom, IList<IPostKingdomQuery<TResult>> postSelectQueryables)
        {
            // No parameters uses GetSpecificType, parameters without Ids filter by VisibleOnly and
            // SubsetName, and Ids select by id. Each call passes this projection and the
            // post-select steps. The deferred Select then applies the compiled delegate.
            return context.Parameters.IsNull()
                ? kingdom.GetSpecificType(context.ObjectSet, EntityToPoco, postSelectQueryables, this).Select(PostDatabaseExpression)
                : context.Parameters.Ids == null
                    ? kingdom.Get(EntityToPoco, context.Parameters.VisibleOnly, context.Parameters.SubsetName, context.ObjectSet, postSelectQueryables, this).Select(PostDatabaseExpression)
                    : kingdom.Get(EntityToPoco, context.Parameters.Ids, context.ObjectSet, postSelectQueryables, this).Select(PostDatabaseExpression);
        }
    }

    public class SplitProjection<TType, TType2, TInterim, TResult> : ISplitProjection<TResult>
    {
        internal Expression<Func<TType, TType2, object>> EntityToPoco { get; private set; }

        internal Func<object, TResult> PostDatabaseExpression { get; private set; }

        public Expression Convert<TKey>(Expression<Func<TResult, TKey>> expression)
        {
            return null;
        }
    }
}

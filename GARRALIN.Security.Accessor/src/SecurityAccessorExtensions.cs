/*
 * Extension methods that read ISecurityEntity rows from a SecurityContext by type, by Id, by a
 * list of Ids or by a caller-supplied predicate and optional projection. Each result is a query
 * over context.Set<TType>(), so nothing runs in the database until it is enumerated, and the
 * context must still be open at that point.
 */
using GARRALIN.Security.Data;
using GARRALIN.Security.Entities;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace GARRALIN.Security.Accessor
{

    public static class SecurityAccessorExtensions
    {

        public static IEnumerable<TType> Get<TType>(this SecurityContext context) where TType : class, ISecurityEntity
        {
            return context.Set<TType>();
        }

        public static TType Get<TType>(this SecurityContext context, int id) where TType : class, ISecurityEntity
        {
            // Returns null when no row has the given Id.
            return context.Set<TType>().FirstOrDefault(t => t.Id == id);
        }

        /// <summary>
        /// Contains on the Id list is translated into a SQL IN filter. An empty list yields an
        /// empty result.
        /// </summary>
        public static IEnumerable<TType> Get<TType>(this SecurityContext context, IEnumerable<int> ids) where TType : class, ISecurityEntity
        {
            return context.Set<TType>().Where(t => ids.Contains(t.Id));
        }

        /// <summary>
        /// The typeSpecifier value is never read. It only lets TType be inferred from an argument.
        /// </summary>
        public static IEnumerable<TType> Get<TType>(this SecurityContext context, TType typeSpecifier, Expression<System.Func<TType, bool>> predicate) where TType : class, ISecurityEntity
        {
            return context.Set<TType>().Where<TType>(predicate);
        }

        /// <summary>
        /// The filter is applied before the projection, so the predicate sees whole entities while
        /// the caller receives only TResult values.
        /// </summary>
        public static IEnumerable<TResult> Get<TType, TResult>(this SecurityContext context, TType typeSpecifier, Expression<System.Func<TType, TResult>> projection, Expression<System.Func<TType, bool>> predicate) where TType : class, ISecurityEntity
        {
            return context.Set<TType>()
                .Where<TType>(predicate)
                .Select<TType, TResult>(projection);
        }

    }

}

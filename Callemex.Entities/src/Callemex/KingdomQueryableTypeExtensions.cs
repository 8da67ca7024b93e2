/*
 * Builds the LINQ expressions and query contexts that run a chain of query steps against a POCO
 * object set. GetExecutableContext starts from the interim object set and replays every linked
 * step oldest first. It then narrows the set to the current author and, for shared names, to the
 * requested name space. The type tests on the entity type decide which author and name-space
 * members are used. The same tests send the four alias types to dedicated getters in place of the
 * projection path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Callemex.Data.Objects;
using Callemex.Entities;
using SharedNameBase = Callemex.Entities.SharedNameBase;

namespace Callemex
{
    public static class KingdomQueryableTypeExtensions
    {
        /// <summary>
        /// Types are tested in order, and the first assignable match wins. Log and raster log
        /// aliases are wrapped per row with GetOrCreateEntity, while the name aliases return
        /// results directly. Any other type throws NotSupportedException, so callers should only
        /// come here when IsProjectionSupported is false.
        /// </summary>
        internal static IEnumerable<TResult> CallGetMethodWithoutProjection<TType, TResult>(this Type type, IQueryable<TType> objectSet, ProcessQueryBase kingdom) where TType : class
        {
            if (typeof(Callemex.Entities.LogAlias).IsAssignableFrom(type))
            {
                return kingdom.GetLogAlias(objectSet).Select(b => b.GetOrCreateEntity<TResult>());
            }

            if (typeof(Callemex.Entities.LogNameAlias).IsAssignableFrom(type))
            {
                return kingdom.GetAliasedLogName<TType, TResult>(objectSet);
            }

            if (typeof(Callemex.Entities.RasterLogAlias).IsAssignableFrom(type))
            {
                return kingdom.GetRasterLogAlias(objectSet).Select(b => b.GetOrCreateEntity<TResult>());
            }

            if (typeof(Callemex.Entities.RasterLogNameAlias).IsAssignableFrom(type))
            {
                return kingdom.GetAliasedRasterLogName<TType, TResult>(objectSet);
            }

            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The property name is checked on the given type, but Expression.Property resolves it on
        /// the parameter's own type. The result is null when the type has no public OwningAuthorId.
        /// </summary>
        internal static Expression<Func<TType, int>> GetOwningAuthorIdLambdaExpression<TType>(this Type type, ParameterExpression parameter)
        {
            Expression<Func<TType, int>> returnValue = null;
            if (type.GetProperties().Any(b => b.Name == "OwningAuthorId"))
            {
                returnValue = Expression.Lambda<Func<TType, int>>(Expression.Property(parameter, "OwningAuthorId"), parameter);
            }

            return returnValue;
        }

        /// <summary>
        /// The first matching branch picks the member holding the author id: AuthorId for
        /// display-info entities, OwningAuthorId for LogNameAlias, and FormationTopName.AuthorId
        /// for FormationTopPick. Null means GetExecutableContext adds no author filter.
        /// </summary>
        internal static Expression GetAuthorIdExpression(this Type type, ParameterExpression parameter)
        {
            Expression returnValue = null;
            if (typeof(ICallemexEntityWithDisplayInfo).IsAssignableFrom(type))
            {
                returnValue = Expression.Property(parameter, "AuthorId");
            }
            else if (typeof(Callemex.Entities.LogNameAlias).IsAssignableFrom(type))
            {
                returnValue = Expression.Property(parameter, "OwningAuthorId");
            }
            else if (typeof(Callemex.Entities.FormationTopPick).IsAssignableFrom(type))
            {
                returnValue = Expression.Property(Expression.Property(parameter, "FormationTopName"), "AuthorId");
            }

            return returnValue;
        }

        /// <summary>
        /// Null for types not derived from the entity SharedNameBase.
        /// </summary>
        internal static Expression GetNameSpaceNameExpression(this Type type, ParameterExpression parameter)
        {
            Expression returnValue = null;

            if (typeof(SharedNameBase).IsAssignableFrom(type))
            {
                returnValue = Expression.Property(parameter, "NameSpaceName");
            }

            return returnValue;
        }

        /// <summary>
        /// The refresh runs before the object set is fetched, so the whole context is built after
        /// it.
        /// </summary>
        internal static ExecutableContext<TInterim> GetExecutableContextWithRefresh<TInterim, TType>(this IKingdomQueryable<TType> kingdomQueryable, ProcessQueryBase processQuery)
            where TInterim : class
            where TType : class, ICallemexEntity
        {
            // Ensure we do not have any cached values when getting data.
            processQuery.RefreshContext();
            return GetExecutableContext<TInterim, TType>(kingdomQueryable, processQuery);
        }

        internal static ExecutableContext<TInterim> GetExecutableContext<TInterim, TType>(this IKingdomQueryable<TType> kingdomQueryable, ProcessQueryBase processQuery)
            where TInterim : class
            where TType : class, ICallemexEntity
        {
            var context = new ExecutableContext<TInterim> { ObjectSet = processQuery.GetPocoObjectSet<TInterim>() };
            // Links are collected newest first, so popping the stack replays them oldest first, in
            // the order they were chained. The walk stops at the first previous link that is not a
            // KingdomQueryableBase<TType>.
            var stack = new Stack<KingdomQueryableBase<TType>>();
            for (var postKingdomQuery = kingdomQueryable as KingdomQueryableBase<TType>; postKingdomQuery != null; postKingdomQuery = postKingdomQuery.Previous as KingdomQueryableBase<TType>)
            {
                stack.Push(postKingdomQuery);
            }

            while (stack.Count != 0)
            {
                // Each step may replace ObjectSet or set other context state, and later steps see
                // what earlier ones changed.
                stack.Pop().ApplyToExecutableContext(context, processQuery);
            }

            // The member is chosen from TType but resolved on TInterim, so TInterim must expose it
            // or Expression.Property throws ArgumentException.
            var parameter = Expression.Parameter(typeof(TInterim));
            var authorIdExpression = GetAuthorIdExpression(typeof(TType), parameter);
            var currentAuthorId = processQuery.CurrentAuthorId;
            if (authorIdExpression != null)
            {
                // For example, with CurrentAuthorId 7 this becomes ObjectSet.Where(x => x.AuthorId
                // == 7); the constant is typed int, so the member must be an int.
                context.ObjectSet = Queryable.Where(context.ObjectSet, Expression.Lambda<Func<TInterim, bool>>(Expression.Equal(authorIdExpression, Expression.Constant(currentAuthorId, typeof(int))), parameter));
            }

            // Here TType must derive from SharedNameBase and have a parameterless constructor. The
            // name space value is read from a new TType instance, including a non-public
            // NameSpaceName.
            if (typeof(TInterim) == typeof(GARRALIN.Kingdom.POCO.SharedNameBase) && typeof(TType) != typeof(SharedNameBase))
            {
                // Poco shared names are filtered by the name space of the requested entity type
                Expression<Func<TInterim, bool>> expression = Expression.Lambda<Func<TInterim, bool>>(Expression.Equal(GetNameSpaceNameExpression(typeof(TType), parameter), Expression.Constant((string)typeof(TType).GetProperty("NameSpaceName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Activator.CreateInstance(typeof(TType)), null), typeof(string))), parameter);
                context.ObjectSet = Queryable.Where(context.ObjectSet, expression);
            }

            return context;
        }

        /// <summary>
        /// This is the exact complement of the alias dispatch in CallGetMethodWithoutProjection.
        /// </summary>
        internal static bool IsProjectionSupported(this Type type)
        {
            return !(typeof(Callemex.Entities.LogAlias).IsAssignableFrom(type) || typeof(Callemex.Entities.LogNameAlias).IsAssignableFrom(type) ||
                typeof(Callemex.Entities.RasterLogAlias).IsAssignableFrom(type) || typeof(Callemex.Entities.RasterLogNameAlias).IsAssignableFrom(type));
        }
    }
}

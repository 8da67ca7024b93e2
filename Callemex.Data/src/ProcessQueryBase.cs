using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities;

namespace Callemex
{
    /// <summary>
    /// Provides all the interal logic required to execute and process a query.
    /// </summary>
    public abstract class ProcessQueryBase
    {
        /// <summary>
        /// Gets the current author id.
        /// </summary>
        internal abstract int CurrentAuthorId { get; }

        /// <summary>
        /// Refreshes the context.
        /// </summary>
        internal abstract void RefreshContext();

        /// <summary>
        /// Gets the poco IQueryable object.
        /// </summary>
        /// <typeparam name="TPoco">The type of the poco.</typeparam>
        /// <returns>An <see cref="IQueryable"/> of the specified type.</returns>
        internal abstract IQueryable<TPoco> GetPocoObjectSet<TPoco>() where TPoco : class;
        /// <summary>
        /// Gets or sets the visible author ids.
        /// </summary>
        internal abstract Collection<int> VisibleAuthorIds { get; set; }

        /// <summary>
        /// Fixups the item for generic get.
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="item">The item.</param>
        /// <returns>TResult.</returns>
        internal abstract TResult FixupItemForGenericGet<TResult>(object item);

        /// <summary>
        /// Gets the specific type.
        /// </summary>
        /// <typeparam name="TType">The type of the type.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <typeparam name="TResultFinal">The type of the result final.</typeparam>
        /// <param name="set">The set.</param>
        /// <param name="projection">The projection.</param>
        /// <param name="postSelectQueryables">The post select queryables.</param>
        /// <param name="splitProjection">The split projection.</param>
        /// <returns>IEnumerable&lt;TResult&gt;.</returns>
        internal abstract IEnumerable<TResult> GetSpecificType<TType, TResult, TResultFinal>(IQueryable<TType> set, Expression<Func<TType, TResult>> projection, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection = null) where TType : class;

        /// <summary>
        /// Gets the specified visible only.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TResultFinal">The type of the t result final.</typeparam>
        /// <param name="projection">The projection.</param>
        /// <param name="visibleOnly">if set to <c>true</c> [visible only].</param>
        /// <param name="subsetName">Name of the subset.</param>
        /// <param name="result">The result.</param>
        /// <param name="postSelectQueryables">The post select queryables.</param>
        /// <param name="splitProjection">The split projection.</param>
        /// <returns>IEnumerable content.</returns>
        internal abstract IEnumerable<TResult> Get<TType, TResult, TResultFinal>(Expression<Func<TType, TResult>> projection, bool visibleOnly, string subsetName, IQueryable<TType> result, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection = null) where TType : class;

        /// <summary>
        /// Gets the specified ids.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <typeparam name="TResultFinal">The type of the t result final.</typeparam>
        /// <param name="projection">The projection.</param>
        /// <param name="ids">The ids.</param>
        /// <param name="result">The result.</param>
        /// <param name="postSelectQueryables">The post select queryables.</param>
        /// <param name="splitProjection">The split projection.</param>
        /// <returns>The resultset of the query.</returns>
        internal abstract IEnumerable<TResult> Get<TType, TResult, TResultFinal>(Expression<Func<TType, TResult>> projection, List<int> ids, IQueryable<TType> result, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection = null) where TType : class;

        /// <summary>
        /// Gets the log alias.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <param name="set">The set.</param>
        /// <returns>Collection of records.</returns>
        internal abstract IEnumerable<IKingdomPocoEntity> GetLogAlias<TType>(IQueryable<TType> set);

        /// <summary>
        /// Gets the aliased name of the log.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="set">The set.</param>
        /// <returns>Collection of records.</returns>
        internal abstract IEnumerable<TResult> GetAliasedLogName<TType, TResult>(IQueryable<TType> set);

        /// <summary>
        /// Gets the log alias.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <param name="set">The set.</param>
        /// <returns>Collection of records.</returns>
        internal abstract IEnumerable<IKingdomPocoEntity> GetRasterLogAlias<TType>(IQueryable<TType> set);

        /// <summary>
        /// Gets the aliased name of the raster log.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="set">The set.</param>
        /// <returns>Collection of records.</returns>
        internal abstract IEnumerable<TResult> GetAliasedRasterLogName<TType, TResult>(IQueryable<TType> set);

        /// <summary>
        /// Fixups the generator.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <returns><see cref="PostQueryFixup"/>.</returns>
        internal abstract PostQueryFixup FixupGenerator<TResult>();



        /// <summary>
        /// Performs the fixup.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="result">The result.</param>
        /// <param name="postQueryFixup">The post query fixup.</param>
        /// <returns>The value.</returns>
        internal abstract TResult PerformFixup<TResult>(TResult result, PostQueryFixup postQueryFixup);

    }
}

/*
 * Reads author-scoped data from the kingdom's object sets. One helper narrows a display-info
 * entity query by author and visibility, then projects each row. The other builds raster log
 * aliases for given name ids and attaches each alias's name-alias rows. Both are lazy iterators,
 * so their argument checks run at first enumeration, not at the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Data.Objects;

namespace Callemex
{
    /// <summary>
    /// Summary description for Kingdom.
    /// </summary>
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        IEnumerable<TResult> GetAuthorOnlyFiltered<TType, TResult>(IQueryable<TType> filterdSet, System.Linq.Expressions.Expression<Func<TType, TResult>> projection, List<int> authorIds, bool visibleOnly)
        {
            IQueryable<ICallemexEntityWithDisplayInfo> filtered = filterdSet as IQueryable<ICallemexEntityWithDisplayInfo>;
            // The set must implement ICallemexEntityWithDisplayInfo, because the author and
            // visibility filters below read its members.
            if (filtered.IsNull())
                throw new System.ArgumentException(Callemex.Entities.Properties.Resources.EntityNotSupportICallemexEntityWithDisplayInfo);
            // Keeps rows whose AuthorId is the current author and whose OwningAuthorId is in
            // authorIds.
            filtered = filtered.Where(x => x.AuthorId == Context.CurrentAuthorId)
                               .WhereIn(x => (int)x.OwningAuthorId, authorIds);
            if (visibleOnly)
                filtered = filtered.Where(f => System.Math.Abs(((int)f.Visibility) % 2) == 1);
            // Rows are cast back to TType so the caller's projection, which is typed on TType, can
            // be applied; each result is fixed up before it is yielded.
            foreach (TResult item in filtered.Select(w => (TType)w).Select(projection))
                yield return ProcessQuery.FixupItemForGenericGet<TResult>(item);
        }

        IEnumerable<RasterLogAlias> IKingdomInternal.GetAuthorAliases(IEnumerable<int> ids)
        {
            if (ids == null)
                throw new System.ArgumentNullException(Callemex.Properties.Resources.IdsError);
            // Each set is the first in ObjectSets of the needed type, and First throws if there is
            // none. Distinct leaves one row per (LogNameId, OwningAuthorId) pair, which is joined
            // to SharedName for its Name.
            var res = from la in (from la in System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Data.Objects.IObjectSet<TLogNameAlias>>(ObjectSets))
                                  where (la.OwningAuthorId == Context.CurrentAuthorId && ids.Contains(la.LogNameId.Value))
                                  select new { la.LogNameId, la.OwningAuthorId }).Distinct()
                      join nm in System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Data.Objects.IObjectSet<SharedName>>(ObjectSets))
                      on la.LogNameId equals (int?)nm.Id
                      select new { Name = nm.Name, LogNameId = la.LogNameId, OwningAuthorId = la.OwningAuthorId };
            foreach (var item in res)
            {
                RasterLogAlias alias = new RasterLogAlias() { RasterLogAliasName = item.Name, Id = item.LogNameId.Value, OwningAuthorId = item.OwningAuthorId };
                // Runs one more query per alias, loading the name-alias rows with the same owner
                // and alias id.
                alias.RasterLogNameAliases.AddRange(System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<System.Data.Objects.IObjectSet<RasterLogNameAlias>>(ObjectSets)).Where(x => x.OwningAuthorId == alias.OwningAuthorId && x.RasterLogAliasId == alias.Id));
                yield return alias;
            }
        }
    }
}

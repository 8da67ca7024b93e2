/*
 * Builds alias entities for the current author from the kingdom's object sets. The alias lookups
 * select distinct (LogNameId, author) pairs from TLogNameAlias rows whose LogNameId is in the
 * given ids. They join those pairs to SharedName to get the display name. Log aliases also get
 * their linked LogNameAlias rows. The name-alias enumerations map the author's TLogNameAlias rows
 * that have a LogNameId. Every method is an iterator, so each query and the null check on ids run
 * only when enumeration begins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Callemex.Entities;

namespace Callemex
{
    public partial class Kingdom : IKingdom, IKingdomInternal
    {
        #region LogAliases

        public IEnumerable<LogAlias> EnumerateLogAliases(IEnumerable<int> ids)
        {
            // Because the method uses yield, this exception surfaces on the first MoveNext, not
            // when the method is called.
            if (ids == null) throw new ArgumentNullException(Callemex.Properties.Resources.IdsError);

            // First throws if the kingdom holds no TLogNameAlias set.
            var tNames = this.ObjectSets.OfType<System.Data.Objects.IObjectSet<TLogNameAlias>>().First();

            // Distinct keeps one row per LogNameId and author: rows (5,A), (5,A) and (7,A) with
            // ids {5} yield a single alias with Id 5. The cast to int? matches the nullable
            // LogNameId so the join keys compare.
            var joined = from la in
                             (from x in tNames
                              where x.OwningAuthorId == Context.CurrentAuthorId && ids.Contains(x.LogNameId.Value)
                              select new { x.LogNameId, x.OwningAuthorId }).Distinct()
                         join nm in this.ObjectSets.OfType<System.Data.Objects.IObjectSet<SharedName>>().First() on la.LogNameId equals (int?)nm.Id select new { Name = nm.Name, LogNameId = la.LogNameId, OwningAuthorId = la.OwningAuthorId };

            foreach (var j in joined)
            {
                var la = new LogAlias()
                {
                    LogAliasName = j.Name,
                    Id = j.LogNameId.Value,
                    OwningAuthorId = j.OwningAuthorId
                };

                // assign linked log names.
                var linked =
                    from x in this.ObjectSets.OfType<System.Data.Objects.IObjectSet<LogNameAlias>>().First()
                    where x.OwningAuthorId == la.OwningAuthorId &&
                        x.LogAliasId == la.Id
                    select x;

                // AddRange enumerates the linked query at once, so this runs a separate query for
                // each alias and fills the list before the alias is yielded.
                la.LogNameAliases.AddRange(linked);
                yield return la;
            }
        }

        public IEnumerable<LogNameAlias> EnumerateLogNameAliases()
        {
            // The null filter is what keeps LogNameId.Value below from throwing. LogAliasId takes
            // the LogNameId value, linking each row to the alias with that Id.
            var tNameLogAlias = Context.TLogNameAliasSet.Where(x => x.OwningAuthorId == Context.CurrentAuthorId && x.LogNameId != null);
            foreach (var la in tNameLogAlias)
                yield return new LogNameAlias { Id = la.Id, LogAliasId = la.LogNameId.Value, OwningAuthorId = la.OwningAuthorId };
        }
        #endregion

        #region RasterLogAliases

        /// <summary>
        /// Same selection and naming as EnumerateLogAliases, but no linked name rows are attached.
        /// </summary>
        public IEnumerable<RasterLogAlias> EnumerateRasterLogAliases(IEnumerable<int> ids)
        {
            if (ids == null) throw new ArgumentNullException(Callemex.Properties.Resources.IdsError);

            var tNames = this.ObjectSets.OfType<System.Data.Objects.IObjectSet<TLogNameAlias>>().First();

            // As in the log-alias query, Distinct collapses rows sharing a LogNameId and author, so
            // a shared name referenced by several rows is yielded once.
            var joined = from la in
                             (from x in tNames
                              where x.OwningAuthorId == Context.CurrentAuthorId && ids.Contains(x.LogNameId.Value)
                              select new { x.LogNameId, x.OwningAuthorId }).Distinct()
                         join nm in this.ObjectSets.OfType<System.Data.Objects.IObjectSet<SharedName>>().First() on la.LogNameId equals (int?)nm.Id select new { Name = nm.Name, LogNameId = la.LogNameId, OwningAuthorId = la.OwningAuthorId };

            foreach (var j in joined)
            {
                var la = new RasterLogAlias()
                {
                    LogAliasName = j.Name,
                    Id = j.LogNameId.Value,
                    OwningAuthorId = j.OwningAuthorId
                };
                yield return la;
            }
        }

        public IEnumerable<RasterLogNameAlias> EnumerateRasterLogNameAliases()
        {
            // Mirrors EnumerateLogNameAliases, producing raster name aliases from the same rows.
            var tNameLogAlias = Context.TLogNameAliasSet.Where(x => x.OwningAuthorId == Context.CurrentAuthorId && x.LogNameId != null);

            foreach (var la in tNameLogAlias)
                yield return new RasterLogNameAlias { Id = la.Id, LogAliasId = la.LogNameId.Value, OwningAuthorId = la.OwningAuthorId };
        }
        #endregion
    }
}

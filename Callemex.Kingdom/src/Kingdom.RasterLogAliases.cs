/*
 * Builds raster log alias records for the current author. It filters alias rows by the context's
 * current author id, reduces them to distinct name id and owner pairs, and joins each pair to its
 * shared name. Both public methods yield results lazily, so the query runs only when the caller
 * enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Callemex.Entities;

namespace Callemex
{
	public partial class Kingdom
	{
		#region IKingdom Members

		public IEnumerable<RasterLogAlias> GetRasterLogAliases()
		{
            var veri = GetRasterLogAliases1();
            return veri;
		}

        private IEnumerable<RasterLogAlias> GetRasterLogAliases1()
        {
			IObjectSet<TLogNameAlias> aliasSet;
			IObjectSet<SharedName> nameSet;

			// First() throws if ObjectSets holds no set of this type, and only the first matching
			// set is queried.
			aliasSet = ObjectSets.OfType<IObjectSet<TLogNameAlias>>().First();
			nameSet = ObjectSets.OfType<IObjectSet<SharedName>>().First();

            // Select the aliases for the current author
			var aliasQuery = aliasSet
				.Where(x => x.OwningAuthorId == Context.CurrentAuthorId);
            
			// Distinct keeps one row per name id and owner pair, so a name is returned once even
			// when several alias rows point to it; nm.Id is cast to int? so its key type matches
			// the nullable LogNameId.
			var query = aliasQuery
				.Select(x => new
				{
					x.LogNameId,
					x.OwningAuthorId,
				})
				.Distinct()
				.Join(nameSet, la => la.LogNameId, nm => (int?)nm.Id, (la, nm) => new
				{
					nm.Name,
					la.LogNameId,
					la.OwningAuthorId,
				});

			// loop over the results
			foreach (var item in query)
			{
				// Build an alias from the result

				RasterLogAlias alias;

				alias = new RasterLogAlias();
				alias.RasterLogAliasName = item.Name;
				// The join needs LogNameId to equal a name's Id, so items reaching here carry a
				// LogNameId.
				alias.Id = item.LogNameId.Value;
				alias.OwningAuthorId = item.OwningAuthorId;

				// return the alias for the caller
				yield return alias;
			}
		}

        public IEnumerable<RasterLogAlias> GetRasterLogAliases(IEnumerable<int> ids)
		{
            if (ids == null)
            {
                throw new ArgumentNullException(Properties.Resources.IdsError);
            }

			IObjectSet<TLogNameAlias> aliasSet;
			IObjectSet<SharedName> nameSet;

			aliasSet = ObjectSets.OfType<IObjectSet<TLogNameAlias>>().First();
			nameSet = ObjectSets.OfType<IObjectSet<SharedName>>().First();

			// An empty ids list matches no aliases, so the result is empty.
			var aliasQuery = aliasSet
				.Where(x => x.OwningAuthorId == Context.CurrentAuthorId
					&& ids.Contains(x.LogNameId.Value));
			var query = aliasQuery
				.Select(x => new
				{
					x.LogNameId,
					x.OwningAuthorId,
				})
				.Distinct()
				.Join(nameSet, la => la.LogNameId, nm => (int?)nm.Id, (la, nm) => new
				{
					nm.Name,
					la.LogNameId,
					la.OwningAuthorId,
				});

			foreach (var item in query)
			{
				RasterLogAlias alias;

				alias = new RasterLogAlias();
				alias.RasterLogAliasName = item.Name;
				alias.Id = item.LogNameId.Value;
				alias.OwningAuthorId = item.OwningAuthorId;

				yield return alias;
			}
		}

		#endregion
	}
}

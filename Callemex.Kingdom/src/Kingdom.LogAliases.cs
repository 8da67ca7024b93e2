using Callemex.Entities;
using Callemex.Properties;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace Callemex
{
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        #region Log Aliases

        /// <summary>
        /// Returns the log aliases owned by the current author for the specified log name ids.
        /// </summary>
        /// <param name="ids">Ids of the log names whose aliases are requested.</param>
        /// <returns>The matching log aliases.</returns>
        public IEnumerable<LogAlias> GetLogAliases(IEnumerable<int> ids)
        {
            // Because this method uses yield return, the null check runs only when enumeration
            // starts, not when GetLogAliases is called.
            if (ids == null)
                throw new ArgumentNullException(Resources.IdsError);

            // First throws if ObjectSets holds no set of this type.
            var aliases = ObjectSets.OfType<IObjectSet<TLogNameAlias>>().First();
            var names = ObjectSets.OfType<IObjectSet<SharedName>>().First();

            // Distinct keeps one row per log name and author pair, so duplicate alias rows give
            // one result. The key is cast to int? so it matches the nullable LogNameId.
            var query = aliases
                .Where(x => x.OwningAuthorId == Context.CurrentAuthorId && ids.Contains(x.LogNameId.Value))
                .Select(x => new { x.LogNameId, x.OwningAuthorId })
                .Distinct()
                .Join(names, la => la.LogNameId, nm => (int?)nm.Id, (la, nm) => new { nm.Name, la.LogNameId, la.OwningAuthorId });

            // Each enumeration of the result runs the query again.
            foreach (var r in query)
            {
                yield return new LogAlias
                {
                    LogAliasName = r.Name,
                    Id = r.LogNameId.Value,
                    OwningAuthorId = r.OwningAuthorId
                };
            }
        }

        #endregion
    }
}

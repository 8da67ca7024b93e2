/*
 * Narrows a queryable set of display-info entities to rows for the current author, optionally to
 * rows owned by or visible to that author and to visible rows. It then projects each row and
 * yields results lazily, skipping any item whose fixup throws or returns null. Also declares an
 * internal enum of mini database kinds.
 */
using Callemex.Data.Objects;
using Callemex.Entities.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Callemex.Entities;

namespace Callemex
{
    /// <summary>
    /// Provides access to Kingdom entity data
    /// </summary>
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        #region Private Methods

        private IEnumerable<TResult> GetItemsWithDisplayInfo<TType, TResult>(IQueryable<TType> filterdSet,
            AuthorType authorType, bool visibleOnly,
            Expression<Func<TType, TResult>> projection) where TType : class, ICallemexEntity
        {
            // Because this is an iterator, the cast check and its exception run only when
            // enumeration starts, not at the call.
            var filteredSet = filterdSet as IQueryable<ICallemexEntityWithDisplayInfo>;
            if (filteredSet.IsNull())
            {
                throw new ArgumentException(Callemex.Entities.Properties.Resources.EntityNotSupportICallemexEntityWithDisplayInfo);
            }

            filteredSet = filteredSet.Where(x => x.AuthorId == Context.CurrentAuthorId);

            // Any other author type adds no owner filter.
            if (authorType == AuthorType.Owner)
            {
                filteredSet = filteredSet.Where(x => x.OwningAuthorId == Context.CurrentAuthorId);
            }
            else if (authorType == AuthorType.Visible)
            {
                filteredSet = filteredSet.WhereIn(x => x.OwningAuthorId, VisibleAuthorIds);
            }

            if (visibleOnly)
            {
                // Odd Visibility values count as visible; Math.Abs keeps negative odd values,
                // since -3 % 2 is -1 in C#, which becomes 1.
                filteredSet = filteredSet.Where(f => Math.Abs((int)f.Visibility % 2) == 1);
            }

            //We are passed a projection generated from the IQueryable<TEntityCallemexEntity>
            using (var enumerator = filteredSet.Select(w => (TType)w).Select(projection).GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TResult item = enumerator.Current;
                    bool skip;
                    // A failing fixup skips just that item instead of ending the enumeration.
                    try
                    {
                        item = ProcessQuery.FixupItemForGenericGet<TResult>(item);
                        skip = item == null;
                    }
                    catch (Exception)
                    {
                        skip = true;
                    }

                    if (skip)
                    {
                        continue;
                    }

                    yield return item;
                }
            }
        }

        #endregion Private Methods

        #region Internal Enums

        internal enum MiniDatabaseType
        {
            NotValid,
            MicroSeismic
        }

        #endregion Internal Enums
    }
}

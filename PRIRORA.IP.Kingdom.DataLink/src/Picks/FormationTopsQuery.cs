using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using Callemex;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    /// <summary>
    /// Utility class that provides helper methods for accessing and manipulating FormationTops and FormationTopPicks. <br/>
    /// <c>FormationTopsQuery</c> makes use of partial object queries to avoid querying a large number of properties
    /// unnecessarily.
    /// </summary>
    public class FormationTopsQuery : IFormationTopsQuery
    {
        /// <summary>
        /// Holds one list per borehole ID. The lists are returned directly to callers, so a caller
        /// that changes a returned list also changes what later queries of that borehole see.
        /// </summary>
        private readonly IItemCache<List<FormationTopPick>> pickListsCacheByBoreholeId;
        private TopComparer topComparer = new TopComparer();

        /// <summary>
        /// Creates a new <see cref="FormationTopsQuery"/> instance. 
        /// Allows specifying an <see cref="IItemCache{TItem}"/> instance that is used to cache <see cref="FormationTopPick"/> Lists by Borehole ID.
        /// By default, a new <see cref="ItemCache{TItem}"/> instance is used.
        /// </summary>
        /// <param name="pickListsCacheByBoreholeId">Optional. The cache to use for the queried FormationTopPick lists. <br/>
        /// If not specified or <c>null</c>, a new <see cref="ItemCache{TItem}"/> instance with expiring items is used.</param>
        public FormationTopsQuery(IItemCache<List<FormationTopPick>> pickListsCacheByBoreholeId = null)
        {
            // When no cache is given, the default one lets items expire, so picks saved elsewhere
            // show up again after a while. A cache passed in keeps whatever expiry rules it
            // already has.
            this.pickListsCacheByBoreholeId = pickListsCacheByBoreholeId ?? new ItemCache<List<FormationTopPick>>
            {
                ItemsExpire = true
            };
        }

        #region IFormationTopsQuery Members

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of a specified Borehole that are owned by a specific author.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeId">The ID of the Borehole that owns the FormationTopPicks to query.</param>
        /// <param name="authorId">The ID of the author that owns the FormationTopPicks to query.</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByAuthor(IKingdom context, int boreholeId, int authorId,
                                                              bool orderByDepth = false)
        {
            // The filter is lazy, but the borehole lookup and any database query run right away,
            // because GetPicksByBorehole is called before Where.
            IEnumerable<FormationTopPick> picks =
                GetPicksByBorehole(context, boreholeId).Where(pick => pick.OwningAuthorId == authorId);

            if (orderByDepth)
            {
                // Depth.Value cannot throw here, because only picks with a depth are cached or
                // queried.
                picks = picks.OrderBy(pick => pick.Depth.Value);
            }

            return picks;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of a specified Borehole that are owned by any of the specified authors.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeId">The ID of the Borehole that owns the FormationTopPicks to query.</param>
        /// <param name="authorIds">A list of author IDs that are allowed to own the queried FormationTopPicks</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByAuthors(IKingdom context, int boreholeId, IList<int> authorIds,
                                                               bool orderByDepth = false)
        {
            // authorIds is read each time the sequence is enumerated, so changes to the list after
            // this call affect the result.
            IEnumerable<FormationTopPick> picks = GetPicksByBorehole(context, boreholeId)
                .Where(pick => authorIds.Contains(pick.OwningAuthorId));

            if (orderByDepth)
            {
                picks = picks.OrderBy(pick => pick.Depth.Value);
            }

            return picks;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of any of the specified Boreholes that are owned by any of the specified authors.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeIds">The IDs of the Boreholes that own the FormationTopPicks to query.</param>
        /// <param name="authorIds">A list of author IDs that are allowed to own the queried FormationTopPicks</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByAuthors(IKingdom context,
                                                               IReadOnlyCollection<int> boreholeIds,
                                                               IList<int> authorIds,
                                                               bool orderByDepth = false)
        {
            // Goes through the multi-borehole path even for a single ID, unlike GetPicksByTopIds.
            IEnumerable<FormationTopPick> picks = GetPicksByBoreholes(context, boreholeIds)
                .Where(pick => authorIds.Contains(pick.OwningAuthorId));

            if (orderByDepth)
            {
                picks = picks.OrderBy(pick => pick.Depth.Value);
            }

            return picks;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of a specified Borehole that refer to any of the specified FormationTops.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeId">The ID of the Borehole that owns the FormationTopPicks to query.</param>
        /// <param name="formationTopIds">The IDs of the FormationTops the queried FormationTopPicks are allowed to refer to.</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByTopIds(IKingdom context, int boreholeId,
                                                              IEnumerable<int> formationTopIds,
                                                              bool orderByDepth = false)
        {
            return GetPicksByTopIds(context, new[] {boreholeId}, formationTopIds, orderByDepth);
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of any of the specified Boreholes that refer to any of the specified FormationTops.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeIds">The IDs of the Boreholes that own the FormationTopPicks to query.</param>
        /// <param name="formationTopIds">The IDs of the FormationTops the queried FormationTopPicks are allowed to refer to.</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByTopIds(IKingdom context, IReadOnlyCollection<int> boreholeIds,
                                                              IEnumerable<int> formationTopIds,
                                                              bool orderByDepth = false)
        {
            // The HashSet removes duplicate top IDs and makes each Contains check constant-time.
            // It also makes a copy, so later changes to formationTopIds have no effect.
            var topIdsList = new HashSet<int>(formationTopIds);
            // An empty set of top IDs returns nothing without touching the cache or the database.
            if (topIdsList.Count == 0)
            {
                return Enumerable.Empty<FormationTopPick>();
            }

            IEnumerable<FormationTopPick> picks;

            // Reads a single borehole through the single-borehole path, whose database query
            // compares one ID instead of a list.
            if (boreholeIds.Count == 1)
            {
                picks = GetPicksByBorehole(context, boreholeIds.First()).Where(pick => topIdsList.Contains(pick.FormationTopNameId));
            }
            else
            {
                // This includes an empty boreholeIds collection, which reaches GetPicksByBoreholes
                // and yields no picks.
                picks = GetPicksByBoreholes(context, boreholeIds).Where(pick => topIdsList.Contains(pick.FormationTopNameId));
            }
            
            if (orderByDepth)
            {
                picks = picks.OrderBy(pick => pick.Depth.Value);
            }

            return picks;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of a specified Borehole, using optional cached data.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeId">The ID of the Borehole that owns the FormationTopPicks to query.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByBorehole(IKingdom context, int boreholeId)
        {
            // A cached empty list is not null, so a borehole with no picks is served from the
            // cache and not queried again.
            List<FormationTopPick> picksForBorehole = pickListsCacheByBoreholeId.GetItem(boreholeId);
            if (picksForBorehole != null)
            {
                return picksForBorehole;
            }

            // Picks without a depth are left out here, so the depth ordering in the callers can
            // use Depth.Value safely.
            picksForBorehole = context.Get<FormationTopPick>(pick => pick.BoreholeId == boreholeId
                                                                     && pick.Depth.HasValue).ToList();
            pickListsCacheByBoreholeId.CacheItem(boreholeId, picksForBorehole);

            return picksForBorehole;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s of any of the specified Boreholes, using optional cached data.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeIds">The IDs of the Boreholes that own the FormationTopPicks to query.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetPicksByBoreholes(IKingdom context, IReadOnlyCollection<int> boreholeIds)
        {
            var foundPicks = new List<FormationTopPick>();
            var uncachedBoreholeIds = new List<int>();
            // Duplicate IDs in boreholeIds are neither removed nor merged. A duplicate that is
            // cached adds its picks more than once.
            foreach (int boreholeId in boreholeIds)
            {
                List<FormationTopPick> picksForBorehole = pickListsCacheByBoreholeId.GetItem(boreholeId);
                if (picksForBorehole != null)
                {
                    foundPicks.AddRange(picksForBorehole);
                }
                else
                {
                    uncachedBoreholeIds.Add(boreholeId);
                }
            }

            // If every borehole is cached, no database query is made.
            if (uncachedBoreholeIds.Count == 0)
            {
                return foundPicks;
            }

            // ToList runs the query once. Without it, each Where in the loop below would query the
            // database again.
            IEnumerable<FormationTopPick> queryResults = context.Get<FormationTopPick>(pick => uncachedBoreholeIds.Contains(pick.BoreholeId)
                                                                                               && pick.Depth.HasValue).ToList();
            // A borehole with no picks is cached as an empty list, so the next call does not query
            // it again.
            foreach (int boreholeId in uncachedBoreholeIds)
            {
                // Example: uncached IDs 3 and 7 lead to one query, and the result is split into
                // two cached lists, one for ID 3 and one for ID 7.
                pickListsCacheByBoreholeId.CacheItem(boreholeId, queryResults.Where(pick => pick.BoreholeId == boreholeId).ToList());
            }

            // Cached picks come first, then queried picks, so the result is not grouped in the
            // order of boreholeIds.
            foundPicks.AddRange(queryResults);

            return foundPicks;
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s associated the Kingdom Borehole with the specified UWI that are owned by a specific author.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeUwi">The UWI of the Kingdom Borehole that owns the FormationTopPicks to query.</param>
        /// <param name="authorId">The ID of the author that owns the FormationTopPicks to query.</param>
        /// <param name="borehole">An instance to contain the queried Borehole</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetFormationTopPicks(IKingdom context, string boreholeUwi, int authorId, out Borehole borehole)
        {
            return GetFormationTopPicks(context, b => b.Uwi == boreholeUwi, authorId, false, out borehole);
        }

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s associated with the Kingdom Borehole with the specified ID that are owned by a specific author.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholeId">The ID of the Kingdom Borehole that owns the FormationTopPicks to query.</param>
        /// <param name="authorId">The ID of the author that owns the FormationTopPicks to query.</param>
        /// <param name="borehole">An instance to contain the queried Borehole</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetFormationTopPicks(IKingdom context, int boreholeId, int authorId, out Borehole borehole)
        {
            return GetFormationTopPicks(context, b => b.Id == boreholeId, authorId, false, out borehole);
        }

        #region Partial object query definition

        /// <summary>
        /// Returns all <see cref="FormationTopPick"/>s associated with a Kingdom borehole that match the speciofied predicate, and that are  
        /// owned by a specific author.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="boreholePredicate">A predicate expression used to identify the Borehole to query.</param>
        /// <param name="authorId">The ID of the author that owns the FormationTopPicks to query.</param>
        /// <param name="orderByDepth">Indicates whether or not the query FormationTopPicks should be ordered by depth.</param>
        /// <param name="borehole">A reference to receive the queried Borehole, if any.</param>
        /// <returns>A sequence of all matching FormationTopPicks.</returns>
        public IEnumerable<FormationTopPick> GetFormationTopPicks(IKingdom context, 
                                                                  System.Linq.Expressions.Expression<Func<Borehole, bool>> boreholePredicate, 
                                                                  int authorId, 
                                                                  bool orderByDepth, 
                                                                  out Borehole borehole)
        {
            // The expansion loads the Well and FormationTopPicks together with the Borehole in one
            // query. Only the first matching Borehole is used.
            borehole = context.Get<Borehole, ExpandedCallemexEntity<Borehole>>(
                new Borehole(),
                b => new ExpandedCallemexEntity<Borehole>
                {
                    Entity = b,
                    Expanded = new object[]
                    {
                        b.Well,
                        b.FormationTopPicks
                    }
                },
                boreholePredicate).Select(ex => ex.Entity).FirstOrDefault();

            // If no Borehole matches, borehole is set to null and an empty sequence is returned.
            if (borehole != null)
            {
                // This filter reads the borehole's own pick collection and does not use or fill
                // the per-borehole cache.
                IEnumerable<FormationTopPick> picks =
                    borehole.FormationTopPicks
                            .Where(pick => pick.Depth.HasValue
                                           && pick.OwningAuthorId == authorId);

                if (orderByDepth)
                {
                    // Depth is always set after the filter above; double.MaxValue only guards the
                    // nullable key.
                    return picks.OrderBy(pick => pick.Depth ?? double.MaxValue);
                }

                return picks;
            }

            return Enumerable.Empty<FormationTopPick>();
        }

        #endregion

        /// <summary>
        /// Returns all <see cref="FormationTopName"/>s that are owned by a specific author.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="authorId">The ID of the author that owns the FormationTopNames to query.</param>
        /// <returns>A sequence of all matching FormationTopNames.</returns>
        public IEnumerable<FormationTopName> GetFormationTopNames(IKingdom context, int authorId)
        {
            // Duplicates are removed with TopComparer, not with reference equality.
            return
                context.Get<FormationTopName>(topName => topName.OwningAuthorId == authorId).Distinct(topComparer);
        }

        /// <summary>
        /// Returns all <see cref="FormationTopName"/>s that are owned by any of the specified authors.
        /// </summary>
        /// <param name="context">The Kingdom context to perform the query into.</param>
        /// <param name="authorIds">A list of author IDs that are allowed to own the queried FormationTopNames</param>
        /// <returns>A sequence of all matching FormationTopNames.</returns>
        public IEnumerable<FormationTopName> GetFormationTopNames(IKingdom context, IList<int> authorIds)
        {
            return
                context.Get<FormationTopName>(topName => authorIds.Contains(topName.OwningAuthorId)).Distinct(
                    topComparer);
        }

        public IEnumerable<FormationTopName> GetFormationTopNamesById(IKingdom context, IEnumerable<int> topIds)
        {
            // Does not check the author, unlike the GetFormationTopNames overloads.
            return context.Get<FormationTopName>(topIds);
        }

        /// <summary>
        /// Updates the color of a <see cref="FormationTopName"/> object if the color specified is different from 
        /// the current color setting of the FormationTopName. <br/>
        /// If the color of a FormationTopName object is updated, the FormationTopName object is also enqueued for 
        /// persistence in an internal persistence queue of the provided Kingdom context.
        /// </summary>
        /// <param name="context">The Kingdom context that owns the FormationTopName being updated.</param>
        /// <param name="formationTopName">The FormationTopName instance to be updated.</param>
        /// <param name="color">The new color to assign to the specified FormationTopName instance.</param>
        /// <returns><c>true</c> if the color was updated; Otherwise <c>false</c>. </returns>
        public bool UpdateFormationTopNameIfRequired(IKingdom context, FormationTopName formationTopName, Color color)
        {
            // Colours are compared by their indexed-colour name, so two RGB values that map to the
            // same name count as unchanged, and nothing is queued.
            var colorName = new IndexedColor(color.R, color.G, color.B).Name;
            if (colorName != formationTopName.ColorIndex)
            {
                formationTopName.ColorIndex = colorName;
                context.AddObject(formationTopName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the depth of a <see cref="FormationTopPick"/> object if the depth specified differs by more than the
        /// tolerance from the current depth setting of the FormationTopPick, or if the FormationTopPick has no depth. <br/>
        /// If the depth of a FormationTopPick object is updated, the FormationTopPick object is also enqueued for 
        /// persistence in an internal persistence queue of the provided Kingdom context.
        /// </summary>
        /// <param name="context">The Kingdom context that owns the FormationTopPick being updated.</param>
        /// <param name="formationTopPick">The FormationTopPick instance to be updated.</param>
        /// <param name="depth">The new depth value to assign to the specified FormationTopPick instance.</param>
        /// <param name="depthTolerance">The largest depth difference that does not require an update.</param>
        /// <returns><c>true</c> if the depth was updated; Otherwise <c>false</c>. </returns>
        public bool UpdateFormationTopPickDepthIfRequired(IKingdom context, FormationTopPick formationTopPick, double depth, double depthTolerance)
        {
            // A pick with no depth is always updated. Otherwise it is updated only when the new
            // depth differs by more than the tolerance. For example, with tolerance 0.5, current
            // 1000.0 and new 1000.4, nothing changes; with new 1000.6, the depth is updated.
            if (formationTopPick.Depth == null || Math.Abs(depth - formationTopPick.Depth.Value) > depthTolerance)
            {
                formationTopPick.Depth = depth;
                // AddObject queues the pick for a later save; nothing is written here.
                context.AddObject(formationTopPick);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates a new instance of a <see cref="FormationTopName"/> object using the provided parameters.
        /// </summary>
        /// <param name="context">The Kingdom context to use when creating the FormationTopName object.</param>
        /// <param name="name">The name to assign to the new FormationTopName object.</param>
        /// <param name="authorId">The ID of the author to assign as owner of the new  FormationTopName object.</param>
        /// <param name="color">The color to assign to the new FormationTopName object.</param>
        /// <returns>A new FormationTopName isntance that has not been persisted to the Kingdom project yet.</returns>
        public FormationTopName CreateFormationTopName(IKingdom context, string name, int authorId, Color color)
        {
            // The colour is stored as an indexed-colour name, not as raw RGB.
            var colorName = new IndexedColor(color.R, color.G, color.B).Name;
            var newTopName = new FormationTopName
            {
                Name = name,
                OwningAuthorId = authorId,
                ColorIndex = colorName
            };
            // Queued on the context for a later save, so the new top name may not have its final
            // Id yet.
            context.AddObject(newTopName);
            return newTopName;
        }

        /// <summary>
        /// Removes the specified <see cref="FormationTopPick"/> objects from their owner Boreholes in the provided Kingdom context.
        /// </summary>
        /// <param name="context">The Kingdom context that owns the FormationTopPick instances to be deleted.</param>
        /// <param name="formationTopPicks">The FormationTopPick instances to be deleted.</param>
        public void DeleteFormationTopPicks(IKingdom context, IEnumerable<FormationTopPick> formationTopPicks)
        {
            // The whole sequence is handed to the context in one call. The per-borehole cache is
            // not updated, so cached lists can still hold deleted picks until their entries
            // expire.
            context.DeleteObjects(formationTopPicks);
        }

        /// <summary>
        /// Creates a new instance of a <see cref="FormationTopPick"/> object using the provided parameters.
        /// </summary>
        /// <param name="context">The Kingdom context to use when creating the FormationTopPick object.</param>
        /// <param name="boreholeId">The ID of the Kingdom Borehole that will own the new FormationTopPick object.</param>
        /// <param name="depth">The depth to asign to the new new FormationTopPick object.</param>
        /// <param name="formationTopNameId">The ID of a FormationTopName object the new FormationTopPick object will 
        /// refer to.</param>
        /// <returns>A new FormationTopPick isntance that has not been persisted to the Kingdom project yet.</returns>
        public FormationTopPick CreateFormationTopPick(IKingdom context, int boreholeId, double depth, int formationTopNameId)
        {
            // OwningAuthorId is not set here, so author queries may not match this pick until an
            // owner is assigned.
            var newTopPick = new FormationTopPick
            {
                BoreholeId = boreholeId,
                Depth = depth,
                FormationTopNameId = formationTopNameId
            };
            // The new pick is not added to the per-borehole cache, so cached queries for this
            // borehole do not return it until the entry expires.
            context.AddObject(newTopPick);
            return newTopPick;
        }

        #endregion
    }
}

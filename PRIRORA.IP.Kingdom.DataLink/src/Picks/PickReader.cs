using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    public static class PickReader
    {
        /// <summary>
        /// Wraps the single author in an array and defers to the list overload.
        /// </summary>
        public static IEnumerable<FormationTopName> GetFormationTopNames(IKingdomProject project, IFormationTopsQuery queries, IKingdom context, int authorId, bool useStratColumn, string stratColumnName = null)
        {
            return GetFormationTopNames(project, queries, context, new [] {authorId}, useStratColumn, stratColumnName);
        }
        
        public static IEnumerable<FormationTopName> GetFormationTopNames(IKingdomProject project, IFormationTopsQuery queries, IKingdom context, IList<int> authorIds, bool useStratColumn, string stratColumnName = null)
        {
            // The strat column wins only when a non-blank column name is also given; otherwise the
            // author ids decide which top names are read.
            if (useStratColumn && !String.IsNullOrWhiteSpace(stratColumnName))
            {
                return queries.GetFormationTopNamesById(context, project.GetFormationTopsInStratColumn(stratColumnName));
            }
            else if (authorIds.Count == 1)
            {
                return queries.GetFormationTopNames(context, authorIds[0]);
            }
            else
            {
                return queries.GetFormationTopNames(context, authorIds);
            }
        }

        public static IEnumerable<FormationTopPick> GetPicksByAuthor(IFormationTopsQuery queries, IKingdom context, int boreholeId, int authorId, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true)
        {
            return GetPicksByAuthors(queries, context, new [] {boreholeId}, new []{ authorId }, tops, excludePicksWithoutDepths);
        }

        public static IEnumerable<FormationTopPick> GetPicksByAuthors(IFormationTopsQuery queries, IKingdom context, IReadOnlyCollection<int> boreholeIds, IList<int> authorIds, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true)
        {
            // Top names are keyed by Id, so duplicate Ids in tops throw here; only picks whose top
            // is in this list are returned, renamed to that top.
            var topNamesById = tops.ToDictionary(topName => topName.Id);

            IEnumerable<FormationTopPick> resolvedPicks;

            if (boreholeIds.Count == 1 && authorIds.Count == 1)
            {
                resolvedPicks = queries.GetPicksByAuthor(context, boreholeIds.First(), authorIds[0], true);
            }
            else
            {
                resolvedPicks = queries.GetPicksByAuthors(context, boreholeIds, authorIds, true);
            }

            // This runs lazily, so the query is issued and picks are renamed only as the result is
            // enumerated.
            foreach (var pick in resolvedPicks.Where(p => topNamesById.ContainsKey(p.FormationTopNameId) && (!excludePicksWithoutDepths || p.Depth != null)))
            {
                SetNameForPick(pick, topNamesById[pick.FormationTopNameId]);
                yield return pick;
            }
        }

        /// <summary>
        /// Uses the project's author priority list to set the priority order of the authors whose picks to aggregate.
        /// </summary>
        /// <param name="project">Current project.</param>
        /// <param name="queries">The FormationTops queries being used to retrieve the picks.</param>
        /// <param name="context">The current Kingdom context</param>
        /// <param name="boreholeId">Well ID of the picks.</param>
        /// <param name="tops">List of FormationTopName objects that contains the tops to aggregate.</param>
        /// <param name="excludePicksWithoutDepths">Set to false if you want to include picks without Depths.</param>
        /// <returns>An enumeration of FormationTopPick objects resolved from the Author Priority List</returns>
        public static IEnumerable<FormationTopPick> GetPicksByAuthorPriority(IKingdomProject project, IFormationTopsQuery queries, IKingdom context, int boreholeId, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true)
        {
            return GetPicksByAuthorPriority(project, queries, context, new [] { boreholeId }, tops, excludePicksWithoutDepths);
        }
        
        public static IEnumerable<FormationTopPick> GetPicksByAuthorPriority(IKingdomProject project, IFormationTopsQuery queries, IKingdom context, IReadOnlyCollection<int> boreholeIds, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true)
        {
            var authorPriority = project.AuthorPriorityList;
            // The priority list is cast to IList<int>, so the list overload of the query is
            // chosen.
            var allTopNames = queries.GetFormationTopNames(context, (IList<int>)authorPriority);
            var allTopNamesById = allTopNames.ToDictionary(topName => topName.Id);

            IEnumerable<FormationTopPick> picks;
            if (boreholeIds.Count == 1)
            {
                picks = queries.GetPicksByAuthors(context, boreholeIds.First(), authorPriority, true).Where(pick => allTopNamesById.ContainsKey(pick.FormationTopNameId));
            }
            else
            {
                picks = queries.GetPicksByAuthors(context, boreholeIds, authorPriority, true).Where(pick => allTopNamesById.ContainsKey(pick.FormationTopNameId));
            }

            // Author Priority list can contains multiple authors, so we have to 
            // iterate over them and select the highest ranked pick
            var groupedPicks = picks.GroupBy(pick => allTopNamesById[pick.FormationTopNameId].Name);
            foreach (var pickGroup in groupedPicks)
            {
                // Only names present in tops are kept; the match is an exact, case-sensitive
                // string compare.
                var currentAuthorTopName = tops.FirstOrDefault(f => f.Name.Equals(pickGroup.Key));
                if (currentAuthorTopName != null)
                {
                    foreach (var picksPerWell in pickGroup.GroupBy(pg => pg.BoreholeId))
                    {
                        // The lowest index in the priority list wins. An author missing from the
                        // list gets -1 and would sort ahead of every listed author.
                        var pickResult = picksPerWell.OrderBy(p => authorPriority.IndexOf(p.OwningAuthorId)).FirstOrDefault();
                        if (pickResult == null)
                            continue;

                        // The depth check runs after the winner is chosen, so a winning pick with
                        // no depth drops the top for that well rather than falling back to the
                        // next author.
                        if (excludePicksWithoutDepths && pickResult.Depth == null)
                        {
                            continue;
                        }

                        SetNameForPick(pickResult, currentAuthorTopName);
                        yield return pickResult;
                    }
                }
            }
        }

        public static IEnumerable<FormationTopPick> GetAliasedPicksByAuthor(IFormationTopsQuery queries, IKingdom context, ITopsAliasProvider topsAliasProvider, int boreholeId, int authorId, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true, bool populateFormationTopName = true)
        {
            return GetAliasedPicksByAuthors(queries, context, topsAliasProvider, new[] { boreholeId }, new[] { authorId }, tops, excludePicksWithoutDepths, populateFormationTopName);
        }

        public static IEnumerable<FormationTopPick> GetAliasedPicksByAuthors(IFormationTopsQuery queries, IKingdom context, ITopsAliasProvider topsAliasProvider, IReadOnlyCollection<int> boreholeIds, IList<int> authorIds, IList<FormationTopName> tops, bool excludePicksWithoutDepths = true, bool populateFormationTopName = true)
        {
            var topNamesById = tops.ToDictionary(topName => topName.Id);
            List<FormationTopPick> picks;

            if (boreholeIds.Count == 1 && authorIds.Count == 1)
            {
                // Picks are materialised into a list because they are searched once per top and
                // borehole below.
                picks = queries.GetPicksByAuthor(context, boreholeIds.First(), authorIds[0], false).Where(p => !excludePicksWithoutDepths || p.Depth != null).ToList();
            }
            else
            {
                picks = queries.GetPicksByAuthors(context, boreholeIds, authorIds, false).Where(p => !excludePicksWithoutDepths || p.Depth != null).ToList();
            }

            foreach (var topName in topNamesById.Values)
            {
                foreach (var boreholeId in boreholeIds)
                {
                    // A direct pick for this top and borehole takes precedence over any alias.
                    var pick = picks.FirstOrDefault(p => p.FormationTopNameId == topName.Id && p.BoreholeId == boreholeId);
                    if (pick == null)
                    {
                        // Didn't find the pick for the topId "directly" in the entire author/borehole set, 
                        // so next check if an aliased topId has one.

                        var aliasedTopIds = topsAliasProvider.GetAliasedTopIdsFromId(topName.Id);
                        // Aliases are queried one borehole at a time and tried in the order the
                        // provider returns them; the first one with a pick wins.
                        var aliasedPicks = queries.GetPicksByTopIds(context, boreholeId, aliasedTopIds, false).Where(p => authorIds.Contains(p.OwningAuthorId) && (!excludePicksWithoutDepths || p.Depth != null)).ToList();
                        foreach (var aliasedTopId in aliasedTopIds)
                        {
                            // SingleOrDefault throws if one alias top has more than one pick in
                            // this borehole.
                            pick = aliasedPicks.SingleOrDefault(p => p.FormationTopNameId == aliasedTopId);
                            if (pick != null)
                            {
                                break;
                            }
                        }

                        // With no direct or aliased pick, this top is skipped for this borehole.
                        if (pick == null)
                        {
                            continue;
                        }
                    }

                    if (populateFormationTopName)
                    {
                        // An aliased pick is renamed to the requested top, so the caller sees the
                        // name it asked for.
                        SetNameForPick(pick, topNamesById[topName.Id]);
                    }

                    yield return pick;
                }
            }
        }

        /// <summary>
        /// Sets a pick's name, while avoiding a re-write of the existing owning author ID. Some picks don't have depth
        /// values for all their authors, only some. If the pick returned from the queries was found with author "XYZ"
        /// and then it's given the name of a top by another author, re-writing the pick name will mess up its refs to author "ABC".
        /// This hack is to prevent that issue. Using Reflection only, as a last resort since wqueries doesn't allow for null source.
        /// </summary>
        public static void SetNameForPick(FormationTopPick pick, FormationTopName name)
        {
            // Setting FormationTopName can change OwningAuthorId, so the original author is saved
            // first and restored after.
            int oldId = pick.OwningAuthorId;
            pick.FormationTopName = name;
            if (pick.OwningAuthorId != oldId)
            {
                // The private setter is invoked by reflection; this fails at runtime if the entity
                // no longer has a non-public set_OwningAuthorId.
                pick.GetType().InvokeMember("set_OwningAuthorId", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, pick, new object[] { oldId });
            }
        }
    }
}

/*
 * Reconciles imported formation top picks held in the import context with picks already stored,
 * matching them by borehole, formation top name and owning author. Each entry point loads the
 * relevant stored picks once through GetFormationTopsFromPocoContext and groups the incoming picks
 * by that triple. Depending on the import mode, a group is then reconciled through
 * ReplaceAndRemovePicks, removed from the context with a warning, or left alone. Reconciliation
 * matches picks by depth within half a unit, gives incoming picks the ids of stored ones, drops
 * depth duplicates from the context and queues unclaimed stored ids for deletion.
 */
using Callemex.Entities;
using Callemex.Entities.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PocoFormationTopPick = GARRALIN.Kingdom.POCO.FormationTopPick;

namespace Callemex.Bulk
{
    internal class FormationTopProcessor
    {
        /// <summary>
        /// Returns stored picks keyed by borehole id, limited to those on a borehole of some
        /// incoming pick whose author and name each occur among the incoming picks. A missing
        /// context, PocoContext or input, or no stored match, yields an empty lookup rather than
        /// null.
        /// </summary>
        private static ILookup<int, PocoFormationTopPick> GetFormationTopsFromPocoContext(KingdomContextWrapped context, IEnumerable<FormationTopPick> formationTopPicksInContext)
        {
            // Indexing an ILookup with an absent key yields an empty sequence, so callers can
            // index this lookup by any borehole id without a check.
            var emptyFormationTopPickLookup = Enumerable.Empty<PocoFormationTopPick>()
               .ToLookup(x => 0);

            if (context?.PocoContext == null || formationTopPicksInContext == null)
                return emptyFormationTopPickLookup;

            var formationTopPicks = formationTopPicksInContext.ToList();

            var boreholeIds = formationTopPicks.Select(x => x.BoreholeId).Distinct();
            var authorIds = formationTopPicks.Select(x => x.OwningAuthorId).Distinct();
            var formationTopNameIds = formationTopPicks.Select(x => x.FormationTopNameId).Distinct();

            var formationTopPickSet = context.PocoContext.FormationTopPickSet.WhereIn(e => e.BoreholeId, boreholeIds);

            if (formationTopPickSet == null || !formationTopPickSet.Any())
                return emptyFormationTopPickLookup;

            // Author and name are tested separately, so a stored pick can pass with the author of
            // one incoming pick and the name of another; callers filter again on both per group.
            var formationTopPickLookupForCurrentFormationTopPicks = formationTopPickSet.Where(x => authorIds.Contains(x.OwningAuthorId)
                                                                     && formationTopNameIds.Contains(x.FormationTopNameId));

            return !formationTopPickLookupForCurrentFormationTopPicks.Any()
                ? emptyFormationTopPickLookup
                : formationTopPickLookupForCurrentFormationTopPicks.ToList().ToLookup(x => x.BoreholeId);
        }

        /// <summary>
        /// Depths match when they differ by strictly less than 0.5: 100.0 and 100.4 match, 100.0
        /// and 100.5 do not. A null on either side never matches.
        /// </summary>
        private static bool IsDepthSame(double? depth1, double? depth2)
        {
            if (depth1 == null || depth2 == null)
                return false;

            return Math.Abs(depth1.Value - depth2.Value) < 0.5;
        }

        /// <summary>
        /// Returns the id of the first stored pick, in list order, whose depth matches newDepth, or
        /// -1 when newDepth is null, the list is empty or nothing matches. Because the first match
        /// wins, two stored picks at close depths resolve to the earlier one.
        /// </summary>
        private static int FindPickDepthInDb(IEnumerable<PocoFormationTopPick> formationTopPicksInDb, double? newDepth)
        {
            var formationTopPicks = formationTopPicksInDb.ToList();

            if (!newDepth.HasValue || !formationTopPicks.Any())
                return -1;

            foreach (var formationTopPick in formationTopPicks)
            {
                if (!formationTopPick.Depth.HasValue)
                    continue;

                if (IsDepthSame(formationTopPick.Depth, newDepth))
                    return formationTopPick.Id;
            }
            return -1;
        }

        /// <summary>
        /// Queues a delete for each stored pick id given, each carrying the message as a constraint
        /// warning; an empty sequence does nothing.
        /// </summary>
        private static void MarkAsDeleted(KingdomContextWrapped context, IEnumerable<int> dbPickIds, string message)
        {
            var dbPickIdList = dbPickIds.ToList();
            if (!dbPickIdList.Any())
                return;

            foreach (var dbPickId in dbPickIdList)
            {
                // The delete entity is built fresh with only the stored id set before it goes to
                // InternalApplyChanges, rather than from a stored pick object.
                var formationTopPick = new FormationTopPick(CRUDOption.Delete);
                formationTopPick.SetId(dbPickId);
                formationTopPick.AddEntityWarning(Callemex.Properties.Resources.ImportformationTops, new ConstraintException(message));
                context.InternalApplyChanges(formationTopPick);
            }
        }

        /// <summary>
        /// True when any depth already claimed in the second pass of ReplaceAndRemovePicks lies
        /// within the 0.5 tolerance of depth.
        /// </summary>
        private static bool DepthAssigned(IEnumerable<double> assignedDepths, double depth)
        {
            var depths = assignedDepths.Where(x => IsDepthSame(x, depth));
            return depths.Any();
        }

        private static void RemoveDuplicatePicksFromContext(KingdomContextWrapped context, IEnumerable<FormationTopPick> duplicatePicksInContext, string message)
        {
            var duplicatePicksInContextList = duplicatePicksInContext.ToList();
            if (!duplicatePicksInContextList.Any())
                return;

            foreach (var pick in duplicatePicksInContextList)
                RemovePickFromContext(context, pick, message);
        }

        /// <summary>
        /// Reconciles one borehole, name and author group: incoming picks take stored ids, incoming
        /// duplicates leave the context and unclaimed stored ids are marked deleted. Example:
        /// stored ids 10 at depth 100 and 11 at depth 200, incoming A at 100.2, B at 300 and C at
        /// 100.3. Pass one gives A id 10; C also matches 10, which is already claimed, so C is
        /// queued as a duplicate; B matches nothing. Pass two gives B, which has no positive id, id
        /// 11, leaving nothing to delete.
        /// </summary>
        private static void ReplaceAndRemovePicks(KingdomContextWrapped context, IEnumerable<FormationTopPick> formationTopPicksInContext,
                            IEnumerable<PocoFormationTopPick> formationTopPicksInDb, string message)
        {

            //found existings  picks with the same depth, update ids in context for these
            var formationTopPicksInDbList = formationTopPicksInDb.ToList();

            // An empty stored list leaves every incoming pick untouched.
            int numberOfPicksFormDbToCheck = formationTopPicksInDbList.Count;
            if (numberOfPicksFormDbToCheck <= 0)
                return;

            // Stored ids not yet claimed; each id is removed as soon as a pick takes it, so no two
            // incoming picks receive the same id.
            List<int> picksIssFromDbToCheck = formationTopPicksInDbList.Select(x => x.Id).Distinct().ToList();

            var formationTopPicksToRemove = new List<FormationTopPick>();

            var formationTopPicksInContextList = formationTopPicksInContext.ToList();
            foreach (var pickContext in formationTopPicksInContextList)
            {
                int pickIdDb = FindPickDepthInDb(formationTopPicksInDbList, pickContext.Depth);
                // Zero or below, including the -1 not-found value, leaves the pick for the second
                // pass.
                if (pickIdDb <= 0)
                    continue;

                if (picksIssFromDbToCheck.Any() && picksIssFromDbToCheck.Contains(pickIdDb))
                {
                    pickContext.SetId(pickIdDb);
                    picksIssFromDbToCheck.Remove(pickIdDb);
                }
                else
                {
                    //if the pickId has already been assigned, and it wasn't found in the formationtTops checked.. this is a duplicate
                    formationTopPicksToRemove.Add(pickContext);
                }

            }

            // With every stored id claimed, only the duplicates need removing; no second pass or
            // deletion follows.
            if (!picksIssFromDbToCheck.Any())
            {
                RemoveDuplicatePicksFromContext(context, formationTopPicksToRemove, message);
                return;
            }


            //since some ids were not replaced.. we'll have to loop through context data again to find the dupilicate depths
            var assignedDepths = new List<double>();
            // Remaining stored ids go, in list order, to picks that got no id in pass one,
            // regardless of how far their depth is from the stored pick. assignedDepths holds only
            // depths claimed in this pass, so a pick close to a pass-one pick is not caught by
            // DepthAssigned.
            foreach (var pickContext1 in formationTopPicksInContextList)
            {
                // Once every stored id is claimed, the pass stops early. The duplicates collected
                // so far are still removed from the context below, and nothing is left to mark for
                // deletion.
                if (!picksIssFromDbToCheck.Any())
                    break;

                // Null entries, picks already holding a positive id and picks without a depth are
                // left as they are.
                if (pickContext1 == null || pickContext1.Id > 0 || !pickContext1.Depth.HasValue)
                    continue;

                if (formationTopPicksToRemove.Contains(pickContext1)) //this is a duplicate
                    continue;

                // A later pick within 0.5 of a depth claimed in this pass is a duplicate, e.g. 300
                // followed by 300.3.
                if (DepthAssigned(assignedDepths, pickContext1.Depth.Value))
                    formationTopPicksToRemove.Add(pickContext1);
                else
                {
                    assignedDepths.Add(pickContext1.Depth.Value);

                    var idFromClient = picksIssFromDbToCheck[0];
                    pickContext1.SetId(idFromClient);
                    picksIssFromDbToCheck.Remove(idFromClient);
                }

            }

            // Duplicates leave the context before the unclaimed stored ids are queued for
            // deletion.
            RemoveDuplicatePicksFromContext(context, formationTopPicksToRemove, message);

            // Ids still here had no incoming pick left to take them, so those stored picks are
            // deleted.
            MarkAsDeleted(context, picksIssFromDbToCheck, message);
        }

        /// <summary>
        /// The message is attached as a constraint warning to the pick before it is removed from
        /// the SDK context.
        /// </summary>
        private static void RemovePickFromContext(KingdomContextWrapped context, FormationTopPick pick, string message)
        {
            pick.AddEntityWarning(Callemex.Properties.Resources.ImportformationTops, new ConstraintException(message));
            context.SdkContext.Remove(pick);
        }

        /// <summary>
        /// Add-and-update mode: groups with stored picks are reconciled through
        /// ReplaceAndRemovePicks, while groups with none stay in the context unchanged.
        /// </summary>
        internal static void AddNewAndUpdateExisting(KingdomContextWrapped context, IEnumerable<FormationTopPick> formationTopPicksInContext)
        {
            var formationTopPicks = formationTopPicksInContext.ToList();
            if (!formationTopPicks.Any())
                return;

            var formationTopPickLookupForCurrentFormationTopPicks = GetFormationTopsFromPocoContext(context, formationTopPicks);

            //group them by ... bore, name, author
            var topGroups = formationTopPicks.GroupBy(x => new { x.BoreholeId, x.FormationTopNameId, x.OwningAuthorId });

            foreach (var topGroup in topGroups)
            {
                // The first pick's borehole, name and author stand for the whole group, since all
                // picks in a group share them.
                var firstPick = topGroup.FirstOrDefault();
                if (firstPick == null)
                    continue;

                // The lookup is keyed only by borehole, so name and author are filtered again
                // here.
                var topsForThisBoreholeName = formationTopPickLookupForCurrentFormationTopPicks[firstPick.BoreholeId]
                    .Where(x => x.FormationTopNameId == firstPick.FormationTopNameId && x.OwningAuthorId == firstPick.OwningAuthorId)
                    .ToList();

                if (topsForThisBoreholeName.IsNotNull() && topsForThisBoreholeName.Any())
                    ReplaceAndRemovePicks(context, topGroup.ToList(), topsForThisBoreholeName, Callemex.Properties.Resources.ImportTopAddNewUpdateEntityWarning);
            }
        }

        /// <summary>
        /// Update-only mode: groups with stored picks are reconciled, and groups with none are
        /// removed from the context in full, as there is nothing to update.
        /// </summary>
        internal static void UpdateExisting(KingdomContextWrapped context, IEnumerable<FormationTopPick> formationTopPicksInContext)
        {
            var formationTopPicks = formationTopPicksInContext.ToList();
            if (!formationTopPicks.Any())
                return;

            var formationTopPickLookupForCurrentFormationTopPicks = GetFormationTopsFromPocoContext(context, formationTopPicks);

            //group them by... bore name, author
            var topGroups = formationTopPicks.GroupBy(x => new { x.BoreholeId, x.FormationTopNameId, x.OwningAuthorId });

            foreach (var topGroup in topGroups)
            {
                var firstPick = topGroup.FirstOrDefault();
                if (firstPick == null)
                    continue;

                //get the tops for this borename and author id            
                var topsForThisBoreholeName = formationTopPickLookupForCurrentFormationTopPicks[firstPick.BoreholeId]
                    .Where(x => x.FormationTopNameId == firstPick.FormationTopNameId && x.OwningAuthorId == firstPick.OwningAuthorId)
                    .ToList();

                if (topsForThisBoreholeName.IsNotNull() && topsForThisBoreholeName.Any())
                    ReplaceAndRemovePicks(context, topGroup.ToList(), topsForThisBoreholeName, Callemex.Properties.Resources.ImportTopUpdateEntityWarning);
                else
                    foreach (var pick in topGroup)
                        RemovePickFromContext(context, pick, Callemex.Properties.Resources.ImportTopUpdateEntityWarning);
            }
        }

        /// <summary>
        /// Add-only mode: any group that already has stored picks is removed from the context in
        /// full, without depth matching, and groups with no stored picks stay in the context.
        /// </summary>
        internal static void AddNew(KingdomContextWrapped context, IEnumerable<FormationTopPick> formationTopPicksInContext)
        {
            var formationTopPicks = formationTopPicksInContext.ToList();
            if (!formationTopPicks.Any())
                return;

            var formationTopPickLookupForCurrentFormationTopPicks = GetFormationTopsFromPocoContext(context, formationTopPicks);

            //group them by bore name, author
            var topGroups = formationTopPicks.GroupBy(x => new { x.BoreholeId, x.FormationTopNameId, x.OwningAuthorId });

            foreach (var topGroup in topGroups)
            {
                var firstPick = topGroup.FirstOrDefault();
                if (firstPick == null)
                    continue;

                //get the tops for this borename and author id
                var topsForThisBoreholeName = formationTopPickLookupForCurrentFormationTopPicks[firstPick.BoreholeId]
                    .Where(x => x.FormationTopNameId == firstPick.FormationTopNameId && x.OwningAuthorId == firstPick.OwningAuthorId)
                    .ToList();

                if (topsForThisBoreholeName.IsNotNull() && topsForThisBoreholeName.Any())
                    foreach (var pick in topGroup)
                        RemovePickFromContext(context, pick, Callemex.Properties.Resources.ImportTopAddNewEntityWarning);
            }
        }
    }
}

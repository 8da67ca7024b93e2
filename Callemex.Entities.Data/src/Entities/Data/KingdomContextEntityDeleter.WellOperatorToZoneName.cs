/*
 * Marks well, well plan and zone records, along with the rows beneath them, as deleted in a
 * kingdom context. Each MarkXAsDeleted turns bare ids into entities through
 * CreateEntitiesAsDeleted and hands them to the context's MarkEntitiesAsDeleted. Each
 * MarkChildrenOfXAsDeleted walks one level down. It queries the ids of child rows whose foreign
 * key matches the parent ids, recurses into that child type's own MarkChildrenOf method first, and
 * then registers the children by id with the SDK context. Types with nothing below them have empty
 * MarkChildrenOf methods, and those end the recursion.
 */
using System.Collections.Generic;
using System.Linq;
using Callemex.Entities;
using Callemex.ServiceModel;
using Callemex;
using System.Data.SqlClient;
using Callemex.Data.Objects;


namespace Callemex.Entities.Data
{
	/// <summary>
	/// There are no comments for Callemex.Entities.Data.KingdomContextEntityDeleter in the schema.
	/// </summary>
	internal partial class KingdomContextEntityDeleter
	{
		/// <summary>
		/// Converts the ids with CreateEntitiesAsDeleted and passes the whole collection to the
		/// context in one call; no query is issued here.
		/// </summary>
		internal static void MarkWellOffshoreAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = WellOffshore.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		/// <summary>
		/// Empty, so no child set is searched for well operators and calling it marks nothing.
		/// </summary>
		internal static void MarkChildrenOfWellOperatorAsDeleted(IKingdomContext context, List<int> IdsOfWellOperator)
		{
		}
		internal static void MarkChildrenOfWellPlanAsDeleted(IKingdomContext context, List<int> IdsOfWellPlan)
		{
			// Parent ids are processed in groups produced by Slice(1000), so each WhereIn query
			// receives one group rather than the whole list.
			foreach (var sliced in IdsOfWellPlan.Slice(1000))
			{
			    // Only the Id of each matching well plan point is projected, and ToList runs the
			    // query at once so the same list can be passed to both calls below.
			    var childrenToDelete = context.WellPlanPointSet.WhereIn( t => t.WellPlanId, sliced ).Select( t => t.Id ).ToList();
			    // Does nothing while MarkChildrenOfWellPlanPointAsDeleted is empty, but it keeps
			    // the order rule: rows deeper down are handled before their parents are
			    // registered.
			    MarkChildrenOfWellPlanPointAsDeleted(context, childrenToDelete);
			    // Registers the queried point ids as deleted WellPlanPoint entities; if the query
			    // matched nothing, an empty list is passed.
			    context.SdkContext.AddDeletedEntitiesToContextById<WellPlanPoint>( childrenToDelete );
			}
		}
		internal static void MarkWellPlanAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = WellPlan.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfWellPlanPointAsDeleted(IKingdomContext context, List<int> IdsOfWellPlanPoint)
		{
		}
		internal static void MarkWellPlanPointAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = WellPlanPoint.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfWellSubsetAsDeleted(IKingdomContext context, List<int> IdsOfWellSubset)
		{
		}
		internal static void MarkChildrenOfWellSubsetSpatialAsDeleted(IKingdomContext context, List<int> IdsOfWellSubsetSpatial)
		{
		}
		internal static void MarkChildrenOfWellTexasAsDeleted(IKingdomContext context, List<int> IdsOfWellTexas)
		{
		}
		internal static void MarkWellTexasAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = WellTexas.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfWellTownshipRangeAsDeleted(IKingdomContext context, List<int> IdsOfWellTownshipRange)
		{
		}
		internal static void MarkWellTownshipRangeAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = WellTownshipRange.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfWellVisAsDeleted(IKingdomContext context, List<int> IdsOfWellVis)
		{
		}
		/// <summary>
		/// A zone has two child sets, attribute definitions and intervals, and each group of zone
		/// ids is searched in both.
		/// </summary>
		internal static void MarkChildrenOfZoneAsDeleted(IKingdomContext context, List<int> IdsOfZone)
		{
			foreach (var sliced in IdsOfZone.Slice(1000))
			{
			    var childrenToDelete = context.ZoneAttributeDefinitionSet.WhereIn( t => t.ZoneId, sliced ).Select( t => t.Id ).ToList();
			    // Attribute dates, floats and texts under these definitions are handled inside
			    // this call, before the definitions themselves are registered.
			    MarkChildrenOfZoneAttributeDefinitionAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeDefinition>( childrenToDelete );
			    // The variable is reassigned, not appended to, because the definition ids were
			    // already registered on the line above; only interval ids flow on from here.
			    childrenToDelete = context.ZoneIntervalSet.WhereIn( t => t.ZoneId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneIntervalAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneInterval>( childrenToDelete );
			}
		}
		internal static void MarkChildrenOfZoneAttributeDateAsDeleted(IKingdomContext context, List<int> IdsOfZoneAttributeDate)
		{
		}
		internal static void MarkZoneAttributeDateAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = ZoneAttributeDate.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		/// <summary>
		/// Here dates, floats and texts are found by ZoneAttributeDefinitionId, while
		/// MarkChildrenOfZoneIntervalAsDeleted searches the same three sets by ZoneIntervalId, so
		/// from one zone a row can be reached through either path.
		/// </summary>
		internal static void MarkChildrenOfZoneAttributeDefinitionAsDeleted(IKingdomContext context, List<int> IdsOfZoneAttributeDefinition)
		{
			foreach (var sliced in IdsOfZoneAttributeDefinition.Slice(1000))
			{
			    var childrenToDelete = context.ZoneAttributeDateSet.WhereIn( t => t.ZoneAttributeDefinitionId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeDateAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeDate>( childrenToDelete );
			    childrenToDelete = context.ZoneAttributeFloatSet.WhereIn( t => t.ZoneAttributeDefinitionId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeFloatAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeFloat>( childrenToDelete );
			    childrenToDelete = context.ZoneAttributeTextSet.WhereIn( t => t.ZoneAttributeDefinitionId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeTextAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeText>( childrenToDelete );
			}
		}
		internal static void MarkZoneAttributeDefinitionAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = ZoneAttributeDefinition.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfZoneAttributeFloatAsDeleted(IKingdomContext context, List<int> IdsOfZoneAttributeFloat)
		{
		}
		internal static void MarkZoneAttributeFloatAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = ZoneAttributeFloat.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfZoneAttributeTextAsDeleted(IKingdomContext context, List<int> IdsOfZoneAttributeText)
		{
		}
		internal static void MarkZoneAttributeTextAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = ZoneAttributeText.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		internal static void MarkChildrenOfZoneIntervalAsDeleted(IKingdomContext context, List<int> IdsOfZoneInterval)
		{
			foreach (var sliced in IdsOfZoneInterval.Slice(1000))
			{
			    // This mirrors the definition method but matches on ZoneIntervalId, in the same
			    // order: dates, then floats, then texts.
			    var childrenToDelete = context.ZoneAttributeDateSet.WhereIn( t => t.ZoneIntervalId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeDateAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeDate>( childrenToDelete );
			    childrenToDelete = context.ZoneAttributeFloatSet.WhereIn( t => t.ZoneIntervalId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeFloatAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeFloat>( childrenToDelete );
			    childrenToDelete = context.ZoneAttributeTextSet.WhereIn( t => t.ZoneIntervalId, sliced ).Select( t => t.Id ).ToList();
			    MarkChildrenOfZoneAttributeTextAsDeleted(context, childrenToDelete);
			    context.SdkContext.AddDeletedEntitiesToContextById<ZoneAttributeText>( childrenToDelete );
			}
		}
		internal static void MarkZoneIntervalAsDeleted(IKingdomContext context, List<int> Ids)
		{
			var deleted = ZoneInterval.CreateEntitiesAsDeleted (Ids);
			context.MarkEntitiesAsDeleted(deleted);
		}
		/// <summary>
		/// Empty like the other leaf types, so zone names end the recursion.
		/// </summary>
		internal static void MarkChildrenOfZoneNameAsDeleted(IKingdomContext context, List<int> IdsOfZoneName)
		{
		}

	}
}

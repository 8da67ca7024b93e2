/*
 * Cascades a deletion down through related entity sets. Each MarkChildrenOf method takes parent
 * ids and walks them in the groups that Slice(1000) yields. For each group it queries every child
 * set whose key column holds one of those ids, recurses into that child's own MarkChildrenOf
 * method, and only then passes the child ids to SdkContext.AddDeletedEntitiesToContextById, so the
 * deepest rows are registered first. The Mark...AsDeleted methods register the named rows
 * themselves by building entities from the ids and handing them to the context's
 * MarkEntitiesAsDeleted, without cascading. Methods with an empty body end the recursion for types
 * that have no child sets listed.
 */
namespace Callemex.Entities.Data
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	using System.Linq;
	using System.Linq.Expressions;
	using Callemex;
	using Callemex.Data.Objects;
	using Callemex.Entities;
	
	internal partial class KingdomContextEntityDeleter
	{ 
		////// Section for RasterLogFile ///////
		internal static void MarkChildrenOfRasterLogFileAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRasterLogFile)
		{
			// Reused for each child set in turn. Each assignment replaces the previous list, and
			// the recursion and registration finish with it before the next query overwrites it.
			List<System.Int32> ChildIds;
			// Each WhereIn query receives one group from Slice(1000) rather than the whole list.
			// If the groups hold up to 1000 ids, 2500 parent ids mean three queries per child set,
			// with groups of 1000, 1000 and 500.
			foreach (var IdsOfRasterLogFile2 in IdsOfRasterLogFile.Slice(1000))
			{
			    // Selects only the Id of each RasterLogSection whose RasterLogFileId is in the
			    // group. ToList runs the query at once, so the ids are fixed before the recursive
			    // call issues its own queries on the same context.
			    ChildIds = context.RasterLogSectionSet.WhereIn(t => t.RasterLogFileId, IdsOfRasterLogFile2).Select(t => t.Id).ToList();
			    // Descends first, so the depth calibrations and tracks under these sections are
			    // registered before the sections themselves.
			    MarkChildrenOfRasterLogSectionAsDeleted(context, ChildIds);
			    // Registers the sections by bare id, keeping the child-before-parent order used
			    // throughout this class.
			    context.SdkContext.AddDeletedEntitiesToContextById<RasterLogSection>(ChildIds);
			}
		
		}
		
		/// <summary>
		/// Registers only the given RasterLogFile rows. It does not call
		/// MarkChildrenOfRasterLogFileAsDeleted, so their sections are covered only if that method
		/// is also called with the same ids.
		/// </summary>
		internal static void MarkRasterLogFileAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			// This path hands entity objects built by CreateEntitiesAsDeleted to the context,
			// while the cascade methods register children through SdkContext by id.
			context.MarkEntitiesAsDeleted(RasterLogFile.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RasterLogName ///////
		internal static void MarkChildrenOfRasterLogNameAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRasterLogName)
		{
		
		}
		
		////// Section for RasterLogNameAlias ///////
		internal static void MarkChildrenOfRasterLogNameAliasAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRasterLogNameAlias)
		{
		
		}
		
		////// Section for RasterLogSection ///////
		internal static void MarkChildrenOfRasterLogSectionAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRasterLogSection)
		{
			List<System.Int32> ChildIds;
			// A section has two child sets, and both are handled within one pass over each group.
			foreach (var IdsOfRasterLogSection2 in IdsOfRasterLogSection.Slice(1000))
			{
			    // Depth calibrations are matched on their RasterLogSectionId foreign key.
			    ChildIds = context.RasterLogDepthCalibrationSet.WhereIn(t => t.RasterLogSectionId, IdsOfRasterLogSection2).Select(t => t.Id).ToList();
			    // Recurse before registering, in the same order as every other child set here.
			    MarkChildrenOfRasterLogDepthCalibrationAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RasterLogDepthCalibration>(ChildIds);
			    // The same group is queried again for tracks. ChildIds now holds track ids and no
			    // longer references the calibration list.
			    ChildIds = context.RasterLogTrackSet.WhereIn(t => t.RasterLogSectionId, IdsOfRasterLogSection2).Select(t => t.Id).ToList();
			    // MarkChildrenOfRasterLogTrackAsDeleted has an empty body, so it returns at once.
			    // Adding child queries to that body is enough to extend the cascade below tracks.
			    MarkChildrenOfRasterLogTrackAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RasterLogTrack>(ChildIds);
			}
		
		}
		
		/// <summary>
		/// Registers sections directly, without reaching their calibrations or tracks.
		/// </summary>
		internal static void MarkRasterLogSectionAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RasterLogSection.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RasterLogTrack ///////
		internal static void MarkChildrenOfRasterLogTrackAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRasterLogTrack)
		{
		
		}
		
		/// <summary>
		/// No child sets are listed for tracks, so registering them leaves nothing below them.
		/// </summary>
		internal static void MarkRasterLogTrackAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RasterLogTrack.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RuleElement ///////
		internal static void MarkChildrenOfRuleElementAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleElement)
		{
		
		}
		
		/// <summary>
		/// Rule elements have no listed children, so this is the whole of their removal.
		/// </summary>
		internal static void MarkRuleElementAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RuleElement.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RuleFeature ///////
		internal static void MarkChildrenOfRuleFeatureAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleFeature)
		{
			List<System.Int32> ChildIds;
			// One pass per group covers five child sets: elements through a foreign key, and four
			// setting types through a shared id.
			foreach (var IdsOfRuleFeature2 in IdsOfRuleFeature.Slice(1000))
			{
			    // Rule elements point back through RuleFeatureId, so one feature can have many of
			    // them.
			    ChildIds = context.RuleElementSet.WhereIn(t => t.RuleFeatureId, IdsOfRuleFeature2).Select(t => t.Id).ToList();
			    MarkChildrenOfRuleElementAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RuleElement>(ChildIds);
			    // Line settings are matched on their own Id rather than a foreign key. A setting
			    // row is picked when its Id equals a feature id in the group, so feature 42
			    // selects line setting 42 if that row exists, and at most one per feature.
			    ChildIds = context.RuleLineSettingSet.WhereIn(t => t.Id, IdsOfRuleFeature2).Select(t => t.Id).ToList();
			    MarkChildrenOfRuleLineSettingAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RuleLineSetting>(ChildIds);
			    // Pattern settings follow the same shared-id rule as line settings.
			    ChildIds = context.RulePatternSettingSet.WhereIn(t => t.Id, IdsOfRuleFeature2).Select(t => t.Id).ToList();
			    MarkChildrenOfRulePatternSettingAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RulePatternSetting>(ChildIds);
			    // Symbol settings are likewise selected by their own Id.
			    ChildIds = context.RuleSymbolSettingSet.WhereIn(t => t.Id, IdsOfRuleFeature2).Select(t => t.Id).ToList();
			    MarkChildrenOfRuleSymbolSettingAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RuleSymbolSetting>(ChildIds);
			    // Text settings are the last shared-id lookup. A feature without a text setting
			    // adds no id to this list.
			    ChildIds = context.RuleTextSettingSet.WhereIn(t => t.Id, IdsOfRuleFeature2).Select(t => t.Id).ToList();
			    MarkChildrenOfRuleTextSettingAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<RuleTextSetting>(ChildIds);
			}
		
		}
		
		/// <summary>
		/// Registers features only. Their elements and settings are reached through
		/// MarkChildrenOfRuleFeatureAsDeleted.
		/// </summary>
		internal static void MarkRuleFeatureAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RuleFeature.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RuleGroup ///////
		internal static void MarkChildrenOfRuleGroupAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleGroup)
		{
		
		}
		
		////// Section for RuleLineSetting ///////
		internal static void MarkChildrenOfRuleLineSettingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleLineSetting)
		{
		
		}
		
		/// <summary>
		/// Because settings share their feature's id in the cascade above, calling this or the
		/// pattern, symbol and text variants below with feature ids registers the matching
		/// settings.
		/// </summary>
		internal static void MarkRuleLineSettingAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RuleLineSetting.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RulePatternSetting ///////
		internal static void MarkChildrenOfRulePatternSettingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRulePatternSetting)
		{
		
		}
		
		internal static void MarkRulePatternSettingAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RulePatternSetting.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RuleSymbolSetting ///////
		internal static void MarkChildrenOfRuleSymbolSettingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleSymbolSetting)
		{
		
		}
		
		internal static void MarkRuleSymbolSettingAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RuleSymbolSetting.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for RuleTextSetting ///////
		internal static void MarkChildrenOfRuleTextSettingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfRuleTextSetting)
		{
		
		}
		
		internal static void MarkRuleTextSettingAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(RuleTextSetting.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData1 ///////
		internal static void MarkChildrenOfSeismicData1AsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData1)
		{
			List<System.Int32> ChildIds;
			// Each group is checked against three child sets, all keyed by SeismicData1Id.
			foreach (var IdsOfSeismicData12 in IdsOfSeismicData1.Slice(1000))
			{
			    // SeismicData2 rows whose SeismicData1Id is in the group.
			    ChildIds = context.SeismicData2Set.WhereIn(t => t.SeismicData1Id, IdsOfSeismicData12).Select(t => t.Id).ToList();
			    // The recursion runs even though SeismicData2 has no listed children, so the call
			    // order stays uniform.
			    MarkChildrenOfSeismicData2AsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData2>(ChildIds);
			    // SeismicData3 rows are found through the same SeismicData1Id column.
			    ChildIds = context.SeismicData3Set.WhereIn(t => t.SeismicData1Id, IdsOfSeismicData12).Select(t => t.Id).ToList();
			    MarkChildrenOfSeismicData3AsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData3>(ChildIds);
			    // SeismicData4 rows complete the three child sets.
			    ChildIds = context.SeismicData4Set.WhereIn(t => t.SeismicData1Id, IdsOfSeismicData12).Select(t => t.Id).ToList();
			    MarkChildrenOfSeismicData4AsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData4>(ChildIds);
			}
		
		}
		
		/// <summary>
		/// Registers SeismicData1 rows without touching the SeismicData2, SeismicData3 or
		/// SeismicData4 rows under them.
		/// </summary>
		internal static void MarkSeismicData1AsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData1.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData2 ///////
		internal static void MarkChildrenOfSeismicData2AsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData2)
		{
		
		}
		
		internal static void MarkSeismicData2AsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData2.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData2D ///////
		internal static void MarkChildrenOfSeismicData2DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData2D)
		{
		
		}
		
		/// <summary>
		/// SeismicData2D rows are also reached from MarkChildrenOfSeismicLine2DAsDeleted. This
		/// method registers them directly as entities.
		/// </summary>
		internal static void MarkSeismicData2DAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData2D.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData3 ///////
		internal static void MarkChildrenOfSeismicData3AsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData3)
		{
		
		}
		
		internal static void MarkSeismicData3AsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData3.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData3D ///////
		internal static void MarkChildrenOfSeismicData3DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData3D)
		{
		
		}
		
		/// <summary>
		/// SeismicData3D rows are likewise reached from MarkChildrenOfSeismicSurvey3DAsDeleted.
		/// This method registers them directly.
		/// </summary>
		internal static void MarkSeismicData3DAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData3D.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicData4 ///////
		internal static void MarkChildrenOfSeismicData4AsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicData4)
		{
		
		}
		
		internal static void MarkSeismicData4AsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SeismicData4.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SeismicLine2D ///////
		internal static void MarkChildrenOfSeismicLine2DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicLine2D)
		{
			List<System.Int32> ChildIds;
			// Groups the SeismicLine2D ids in the same way. No Mark...AsDeleted method for
			// SeismicLine2D is defined here.
			foreach (var IdsOfSeismicLine2D2 in IdsOfSeismicLine2D.Slice(1000))
			{
			    // SeismicData2D rows are matched on their SurveyId column against the
			    // SeismicLine2D ids, so only rows whose SurveyId equals one of those ids are
			    // picked.
			    ChildIds = context.SeismicData2DSet.WhereIn(t => t.SurveyId, IdsOfSeismicLine2D2).Select(t => t.Id).ToList();
			    MarkChildrenOfSeismicData2DAsDeleted(context, ChildIds);
			    // Registered after the recursion returns, like every other child set.
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData2D>(ChildIds);
			}
		
		}
		
		////// Section for SeismicSurvey3D ///////
		internal static void MarkChildrenOfSeismicSurvey3DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicSurvey3D)
		{
			List<System.Int32> ChildIds;
			// Same batching for 3D surveys.
			foreach (var IdsOfSeismicSurvey3D2 in IdsOfSeismicSurvey3D.Slice(1000))
			{
			    // The 3D case also compares SeismicData3D.SurveyId with the SeismicSurvey3D ids
			    // passed in.
			    ChildIds = context.SeismicData3DSet.WhereIn(t => t.SurveyId, IdsOfSeismicSurvey3D2).Select(t => t.Id).ToList();
			    MarkChildrenOfSeismicData3DAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData3D>(ChildIds);
			}
		
		}
		
		////// Section for SeismicType ///////
		internal static void MarkChildrenOfSeismicTypeAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSeismicType)
		{
		
		}
		
		////// Section for SharedName ///////
		internal static void MarkChildrenOfSharedNameAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSharedName)
		{
		
		}
		
		/// <summary>
		/// Shared names have no listed children, so they are registered alone.
		/// </summary>
		internal static void MarkSharedNameAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SharedName.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SharedNameBase ///////
		internal static void MarkChildrenOfSharedNameBaseAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSharedNameBase)
		{
		
		}
		
		////// Section for ShowSourceType ///////
		internal static void MarkChildrenOfShowSourceTypeAsDeleted(IKingdomContext context, List<System.Int32> IdsOfShowSourceType)
		{
		
		}
		
		////// Section for ShowType ///////
		internal static void MarkChildrenOfShowTypeAsDeleted(IKingdomContext context, List<System.Int32> IdsOfShowType)
		{
		
		}
		
		////// Section for Source ///////
		internal static void MarkChildrenOfSourceAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSource)
		{
		
		}
		
		////// Section for SqueezeType ///////
		internal static void MarkChildrenOfSqueezeTypeAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSqueezeType)
		{
		
		}
		
		////// Section for State ///////
		internal static void MarkChildrenOfStateAsDeleted(IKingdomContext context, List<System.Int32> IdsOfState)
		{
		
		}
		
		////// Section for Status ///////
		internal static void MarkChildrenOfStatusAsDeleted(IKingdomContext context, List<System.Int32> IdsOfStatus)
		{
		
		}
		
		////// Section for Surface ///////
		internal static void MarkChildrenOfSurfaceAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurface)
		{
		
		}
		
		////// Section for SurfacePick ///////
		internal static void MarkChildrenOfSurfacePickAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurfacePick)
		{
		
		}
		
		////// Section for Survey ///////
		internal static void MarkChildrenOfSurveyAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurvey)
		{
			List<System.Int32> ChildIds;
			// Survey has the widest cascade in this class. Each group is matched against five
			// child sets through their SurveyId column.
			foreach (var IdsOfSurvey2 in IdsOfSurvey.Slice(1000))
			{
			    // SeismicData1 rows under the surveys in this group.
			    ChildIds = context.SeismicData1Set.WhereIn(t => t.SurveyId, IdsOfSurvey2).Select(t => t.Id).ToList();
			    // SeismicData1 has its own cascade, so this call reaches rows two levels below the
			    // survey. For survey 7 with SeismicData1 row 30 and SeismicData2 rows 31 and 32
			    // under it, rows 31 and 32 are registered before 30.
			    MarkChildrenOfSeismicData1AsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SeismicData1>(ChildIds);
			    // 2D survey data, also keyed by SurveyId.
			    ChildIds = context.SurveyData2DSet.WhereIn(t => t.SurveyId, IdsOfSurvey2).Select(t => t.Id).ToList();
			    MarkChildrenOfSurveyData2DAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SurveyData2D>(ChildIds);
			    // 3D survey data follows the same pattern.
			    ChildIds = context.SurveyData3DSet.WhereIn(t => t.SurveyId, IdsOfSurvey2).Select(t => t.Id).ToList();
			    MarkChildrenOfSurveyData3DAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SurveyData3D>(ChildIds);
			    // SurveyDetails and SurveyDetails2 are separate sets, each queried on its own.
			    ChildIds = context.SurveyDetailsSet.WhereIn(t => t.SurveyId, IdsOfSurvey2).Select(t => t.Id).ToList();
			    MarkChildrenOfSurveyDetailsAsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SurveyDetails>(ChildIds);
			    // Last child set for the group; the next group starts again with SeismicData1.
			    ChildIds = context.SurveyDetails2Set.WhereIn(t => t.SurveyId, IdsOfSurvey2).Select(t => t.Id).ToList();
			    MarkChildrenOfSurveyDetails2AsDeleted(context, ChildIds);
			    context.SdkContext.AddDeletedEntitiesToContextById<SurveyDetails2>(ChildIds);
			}
		
		}
		
		////// Section for SurveyData2D ///////
		internal static void MarkChildrenOfSurveyData2DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurveyData2D)
		{
		
		}
		
		/// <summary>
		/// Registers 2D survey data by entity, separately from the Survey cascade.
		/// </summary>
		internal static void MarkSurveyData2DAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SurveyData2D.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SurveyData3D ///////
		internal static void MarkChildrenOfSurveyData3DAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurveyData3D)
		{
		
		}
		
		internal static void MarkSurveyData3DAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SurveyData3D.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SurveyDetails ///////
		internal static void MarkChildrenOfSurveyDetailsAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurveyDetails)
		{
		
		}
		
		/// <summary>
		/// Registers survey details rows directly. The SurveyDetails2 method below does the same
		/// for the second set.
		/// </summary>
		internal static void MarkSurveyDetailsAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SurveyDetails.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for SurveyDetails2 ///////
		internal static void MarkChildrenOfSurveyDetails2AsDeleted(IKingdomContext context, List<System.Int32> IdsOfSurveyDetails2)
		{
		
		}
		
		internal static void MarkSurveyDetails2AsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(SurveyDetails2.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for Symbol ///////
		internal static void MarkChildrenOfSymbolAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSymbol)
		{
		
		}
		
		////// Section for SymbolSetting ///////
		internal static void MarkChildrenOfSymbolSettingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSymbolSetting)
		{
		
		}
		
		////// Section for Synthetic ///////
		internal static void MarkChildrenOfSyntheticAsDeleted(IKingdomContext context, List<System.Int32> IdsOfSynthetic)
		{
		
		}
		
		/// <summary>
		/// Synthetics have no listed children, so registering them completes their removal.
		/// </summary>
		internal static void MarkSyntheticAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(Synthetic.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for TBottomLocation ///////
		internal static void MarkChildrenOfTBottomLocationAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTBottomLocation)
		{
		
		}
		
		////// Section for TComment ///////
		internal static void MarkChildrenOfTCommentAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTComment)
		{
		
		}
		
		////// Section for TCompletionHeader ///////
		internal static void MarkChildrenOfTCompletionHeaderAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTCompletionHeader)
		{
		
		}
		
		////// Section for TCompletionPacker ///////
		internal static void MarkChildrenOfTCompletionPackerAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTCompletionPacker)
		{
		
		}
		
		////// Section for TCompletionPerf ///////
		internal static void MarkChildrenOfTCompletionPerfAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTCompletionPerf)
		{
		
		}
		
		////// Section for TCompletionTubing ///////
		internal static void MarkChildrenOfTCompletionTubingAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTCompletionTubing)
		{
		
		}
		
		////// Section for TControlPointSet ///////
		internal static void MarkChildrenOfTControlPointSetAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTControlPointSet)
		{
		
		}
		
		////// Section for TEcoCase ///////
		internal static void MarkChildrenOfTEcoCaseAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTEcoCase)
		{
		
		}
		
		////// Section for TestAof ///////
		internal static void MarkChildrenOfTestAofAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTestAof)
		{
			List<System.Int32> ChildIds;
			// Test AOF ids are grouped like the others, and only four-point rows sit below them.
			foreach (var IdsOfTestAof2 in IdsOfTestAof.Slice(1000))
			{
			    // Four-point rows are matched on their TestAofId foreign key.
			    ChildIds = context.TestAof4PointSet.WhereIn(t => t.TestAofId, IdsOfTestAof2).Select(t => t.Id).ToList();
			    MarkChildrenOfTestAof4PointAsDeleted(context, ChildIds);
			    // Registered after the recursion, which returns at once because the four-point
			    // method has an empty body.
			    context.SdkContext.AddDeletedEntitiesToContextById<TestAof4Point>(ChildIds);
			}
		
		}
		
		/// <summary>
		/// Registers TestAof rows only. Their four-point rows need MarkChildrenOfTestAofAsDeleted.
		/// </summary>
		internal static void MarkTestAofAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(TestAof.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for TestAof4Point ///////
		internal static void MarkChildrenOfTestAof4PointAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTestAof4Point)
		{
		
		}
		
		/// <summary>
		/// Four-point rows can also be registered directly when they are removed without their
		/// parent.
		/// </summary>
		internal static void MarkTestAof4PointAsDeleted(IKingdomContext context, List<System.Int32> Ids)
		{
			context.MarkEntitiesAsDeleted(TestAof4Point.CreateEntitiesAsDeleted(Ids));
		}
		
		////// Section for TestBottomHolePressure ///////
		internal static void MarkChildrenOfTestBottomHolePressureAsDeleted(IKingdomContext context, List<System.Int32> IdsOfTestBottomHolePressure)
		{
		
		}
	}
}

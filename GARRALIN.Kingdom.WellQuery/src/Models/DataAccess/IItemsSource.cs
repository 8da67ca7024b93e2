using System;
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Geometry;
using System.Security.Cryptography;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess
{
    /// <summary>
    /// If a category has a list of choices, such as a list of formation tops,
    /// this interface provides the names of these choices.
    /// </summary>
    public interface IItemsSource
    {
        /// <summary>
        /// NameAndAuthor lists keep the author alongside each name, because the same name can exist
        /// for several authors.
        /// </summary>
        IEnumerable<NameAndAuthor> FormationTopNamesWithAuthors { get; }
        IEnumerable<NameAndAuthor> FormationTopSources { get; }
        IEnumerable<NameAndAuthor> FaultCutsWithAuthors { get; }
        IEnumerable<NameAndAuthor> PickIntervalNamesWithAuthors { get; }
        IEnumerable<NameAndAuthor> DeviationSurveyNames { get; }
        IEnumerable<NameAndAuthor> DeviationSurveyTypes { get; }
        IEnumerable<NameAndAuthor> FormationNames { get; }
        IEnumerable<Symbol> Symbols { get; }
        IEnumerable<NameAndAuthor> Authors { get; }
        IEnumerable<NameAndAuthor> RasterLogNames { get; }
        IEnumerable<NameAndAuthor> RasterLogSources { get; }
        IEnumerable<RasterLogAlias> RasterLogAliases { get; }
        IEnumerable<NameAndAuthor> DigitalLogNames { get; }
		IEnumerable<NameAndAuthor> LogTypes { get; }
		IEnumerable<CompositeLog> CompositionLogNames { get; }
        IEnumerable<BoreholeNoteName> BoreholeNotes { get; }
        IEnumerable<NameAndAuthor> FormationTopQualities { get; }
        IEnumerable<NameAndAuthor> SyntheticNames { get; }
        IEnumerable<NameAndAuthor> Survey3DNames { get; }
        IEnumerable<ZoneName> ZoneNames { get; }
        IEnumerable<ZoneName> ZoneNamesForSubcategoryQuery { get; }
        IEnumerable<ZoneAttribute> GetZoneAttributes(int zoneId);
        
        /// <summary>
        /// The name lookups return a bare int id. What comes back for an unknown name depends on
        /// the implementation.
        /// </summary>
        int GetFromationTopIdByName(string name);
        int GetPickIntervalIdByName(string name);
        int GetAuthorIdByName(string authorName);
        /// <summary>
        /// One log type can map to many digital logs, so this returns a set of ids.
        /// </summary>
        IEnumerable<int> GetDigitalLogIdsByLogTypeName(string logTypeName);
        IEnumerable<NameAndAuthor> GetDigitalLogTypeNamesAndLogIds();
        IEnumerable<Point2D> GetSurveyExtent(string surveyName);

        /// <summary>
        /// Gets a composite log with its name and author name filled.
        /// </summary>
        CompositeLog GetCompositeLogByLogAttributeId(int logAttributeId);
        /// <summary>
        /// Exposes the project behind the lists for callers that need more than names.
        /// </summary>
        IProject GetProject();
        IEnumerable<CompositeLogAttribute> GetCompositeLogAttributes(CompositeLog compositeLog);
        IEnumerable<int> GetVisibleAuthorIds();
        IEnumerable<NameAndAuthor> NamedSubsets { get; }
        /// <summary>
        /// Given a subset name find that wellsubset entry in the database.
        /// </summary>
        /// <param name="subsetName"></param>
        /// <returns></returns>
        WellSubset GetWellSubsetByName(string subsetName);
        WellSubset GetPublicWellSubsetByName(string subsetName);
        /// <summary>
        /// Given a LogNameId find all the LognameIds that are tagged as its aliases.
        /// This method will also return the LogNameId as the full alias name.
        /// </summary>
        /// <param name="logNameIds"></param>
        /// <returns></returns>
        IEnumerable<int> GetAliasedLogNameIdsFromLogNameId(IEnumerable<int> logNameIds);
        /// <summary>
        /// Given a RasterGroupNameId find all the RasterNameIds that are tagged as its aliases.
        /// This method will also return the RasterNameId as the full alias name.
        /// </summary>
        /// <param name="groupNameIds"></param>
        /// <returns></returns>
        IEnumerable<int> GetAliasedRasterGroupNameIdsFromLogNameId(IEnumerable<int> groupNameIds);
        /// <summary>
        /// The category name is expected to be one of the CategoryIdentifiers values.
        /// </summary>
        IEnumerable<NameAndAuthor> GetNameIdAuthors(string categoryName);
        /// <summary>
        /// Gets PriorityFormationTopNameIds based on the primaryName.  The primaryName is the AuthorPriorityName.
        /// </summary>
        /// <param name="primaryName"></param>
        /// <returns></returns>
        IEnumerable<int> GetAuthorPriorityFormationTopNameIdsFromName(String primaryName);
        /// <summary>
        /// The returned set may include topId itself along with its aliases.
        /// </summary>
        IEnumerable<int> GetAliasedFormationTopNameIdsFromId(int topId);
        /// <summary>
        /// When true, time-depth data follows author preference; GetActiveTimeDepthDataFromFile
        /// gives the active chart per borehole.
        /// </summary>
        bool TDChartModeIsAuthorPreferredMode();
        IEnumerable<Callemex.PreferredTDList.BoreholeTDId> GetActiveTimeDepthDataFromFile();
        IEnumerable<string> GetStratColumnNames();
        IEnumerable<int> GetFormationTopsInStratColumn(string stratColumnName);
        Zone GetZoneById(int id);
        IEnumerable<NameAndAuthor> CompletionTypes { get; }
        IEnumerable<NameAndAuthor> CompletionPerfTypes { get; }
        IEnumerable<IntervalAttribute> GetIntervalAttributes(int intervalId);
        IEnumerable<IntervalName> IntervalNames { get; }
        IEnumerable<NameAndAuthor> TimeDepthChartNames { get; }
        /// <summary>
        /// Time-depth chart names are split into local and shared lists, with TimeDepthChartNames
        /// alongside them.
        /// </summary>
        IEnumerable<NameAndAuthor> LocalTimeDepthChartNames { get; }
        IEnumerable<NameAndAuthor> SharedTimeDepthChartNames { get; }

        /// <summary>
        /// Given a bottomhole uwi get the preferred location
        /// </summary>
        /// <param name="uwi"></param>
        /// <returns></returns>
        Point2D GetXYFromUwi(string uwi);
        IEnumerable<Point2D> GetXYFromBoreholeIds(IEnumerable<int> boreholeIds);
        IEnumerable<RasterLogFile> RasterLogFilesBySourceIds(IEnumerable<int?> sourceIds);
        /// <summary>
        /// Scales are nullable, so sections with no scale can be asked for with null.
        /// </summary>
        IEnumerable<RasterLogSection> RasterLogSectionsByScales(IEnumerable<double?> scales);
        IEnumerable<RasterLogTrack> RasterLogTracksByNameIds(IEnumerable<int> nameIds);
		/// <summary>
		/// Each lookup is keyed by borehole id. A borehole with no rows is absent, and indexing it
		/// gives an empty sequence.
		/// </summary>
		ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithCompletionPerfsLookup();
		ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithDigitalLogDataLookup(IEnumerable<int> logCurveNameIds);
		ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithRasterLogDataLookup(IEnumerable<int> rasterCurveNameIds);
		ILookup<int, EntityWithBoreholeIdAndDepth> BoreholesWithIntervalDataLookup();
		ILookup<int, FormationTop> BoreholesWithFormationTopsByIds(IEnumerable<int> ftopIds);
        /// <summary>
        /// Total depth is null for boreholes that have none recorded.
        /// </summary>
        IEnumerable<Tuple<int, double?>> GetAllBoreholeIdsAndTotalDepths();

    }
}

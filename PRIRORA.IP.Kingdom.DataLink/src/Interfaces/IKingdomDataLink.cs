/*
 * Internal contract for moving well data between a Kingdom project and an IP database. The match
 * methods return KingdomWellMatch, KingdomCurveMatch and KingdomPickSetMatch sequences, and the
 * create, import and export methods take those same match types, so matches are built first and
 * then acted on. Several members take an optional Func callback that receives each match being
 * processed and returns a bool. Instances are IDisposable, so the owner must dispose them.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Curves;
using PRIRORA.IP.Kingdom.DataLink.Curves.Queries;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;
using FormationTopAliasMode = Callemex.FormationTopAliasMode;

namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    internal interface IKingdomDataLink : IDisposable
    {
        string DatabasePath { get; }

        bool IsConnected { get; }

        bool IsLoggedOn { get; }

        /// <summary>
        /// Takes the database path together with a username and password in one call.
        /// </summary>
        void Connect(string databasePath, string databaseUsername, string databasePassword);

        void Disconnect();

        IEnumerable<string> GetAuthors();

        void LogOn(string author);

        IEnumerable<ILoadableWellGroup> GetWellSubsets();

        /// <summary>
        /// The expansion level is the same ordered WellQueryExpansionLevel that the borehole cache
        /// compares against.
        /// </summary>
        IReadOnlyList<Borehole> GetWellHeaders(IEnumerable<int> boreholeIds, WellQueryExpansionLevel expansionLevel);

        IEnumerable<int> GetAllBoreholeIds();

        IEnumerable<LogHeader> GetCurveHeaders(int boreholeId);

        IEnumerable<string> GetStratColumnNames();

        /// <summary>
        /// stratColumnName defaults to null, and the alias mode is Callemex.FormationTopAliasMode
        /// through the using alias.
        /// </summary>
        IEnumerable<FormationTopHeader> GetFormationTopHeaders(
            IReadOnlyCollection<int> boreholeIds,
            FormationTopAliasMode aliasMode,
            string stratColumnName = null);

        /// <summary>
        /// wellLoader receives each KingdomWellMatch and returns a bool.
        /// </summary>
        IEnumerable<KingdomPickSetMatch> FindOrCreateIpPickSets(
            IReadOnlyList<KingdomWellMatch> wellMatches,
            IEnumerable<FormationTopHeader> formationTopsToImport,
            string pickSetName,
            Func<KingdomWellMatch, bool> wellLoader);

        /// <summary>
        /// Overload for a collection of borehole ids rather than a single id.
        /// </summary>
        IEnumerable<LogHeader> GetCurveHeaders(IReadOnlyCollection<int> boreholeIds);

        IEnumerable<KingdomWellMatch> MatchKingdomWellsToIpWells(
            IReadOnlyList<IWellSummaryInformation> ipWells,
            IEnumerable<int> boreholeIds);

        /// <summary>
        /// Same as the next overload but without the per-match callback.
        /// </summary>
        void CreateIpWellsForKingdomWells(IDatabase ipDatabase, IEnumerable<KingdomWellMatch> wellMatches);

        void CreateIpWellsForKingdomWells(
            IDatabase ipDatabase,
            IEnumerable<KingdomWellMatch> wellMatches,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler);

        /// <summary>
        /// logHeadersByBoreholeId maps an integer id to that borehole's log headers;
        /// GetCurveHeaders returns LogHeader sequences that can be grouped this way.
        /// </summary>
        void CreateDepthCurvesForIpWells(
            IDatabase ipDatabase,
            IEnumerable<KingdomWellMatch> wellMatches,
            IDictionary<int, IList<LogHeader>> logHeadersByBoreholeId,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler);

        /// <summary>
        /// Pair of overloads that differ only by the optional per-match callback.
        /// </summary>
        void ImportWellHeaders(IDatabase ipDatabase, IReadOnlyList<KingdomWellMatch> wellsToImport);

        void ImportWellHeaders(
            IDatabase ipDatabase,
            IReadOnlyList<KingdomWellMatch> wellsToImport,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler);

        /// <summary>
        /// Matches Kingdom log headers against the destination curve set; the results feed
        /// CreateIpCurvesForKingdomCurves and ImportKingdomCurves.
        /// </summary>
        IEnumerable<KingdomCurveMatch> MatchKingdomCurvesToIpCurves(
            ICurveSet destinationCurveSet,
            IEnumerable<LogHeader> kingdomLogHeaders);

        void CreateIpCurvesForKingdomCurves(ICurveSet destinationCurveSet, IEnumerable<KingdomCurveMatch> curveMatches);

        void ImportKingdomCurves(
            ICurveSet destinationCurveSet,
            IReadOnlyCollection<KingdomCurveMatch> curveMatches);

        void ImportKingdomCurves(
            ICurveSet destinationCurveSet,
            IReadOnlyCollection<KingdomCurveMatch> curveMatches,
            Func<KingdomCurveMatch, bool> currentlyProcessingHandler);

        /// <summary>
        /// outerJoin defaults to false.
        /// </summary>
        IEnumerable<KingdomWellMatch> MatchIpWellsToKingdomWells(
            IEnumerable<IWellSummaryInformation> ipWells,
            bool outerJoin = false);

        /// <summary>
        /// From here the callback parameters default to null, so callers may leave them out.
        /// </summary>
        void CreateKingdomWellsForIpWells(
            IEnumerable<KingdomWellMatch> wellMatches,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler = null);

        void ExportWellHeaders(
            IReadOnlyList<KingdomWellMatch> wellsToExport,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler = null);

        IEnumerable<KingdomCurveMatch> MatchIpCurvesToKingdomCurves(IEnumerable<ICurve> curves, int kingdomBoreholeId);

        void CreateKingdomCurvesForIpCurves(
            Borehole destinationBorehole,
            IEnumerable<KingdomCurveMatch> curvesToCreate,
            Func<KingdomCurveMatch, bool> currentlyProcessingHandler = null);

        /// <summary>
        /// Takes an ICurveHeaderQueries, whose SaveLogData writes log data with a curve name and
        /// unit.
        /// </summary>
        void ExportIpCurves(
            ICurveHeaderQueries queries,
            IReadOnlyList<KingdomCurveMatch> curveMatches,
            Func<KingdomCurveMatch, bool> currentlyProcessingHandler = null);

        void ImportFormationTops(
            IDatabase ipDatabase,
            IReadOnlyList<FormationTopHeader> formationTopsToImport,
            IReadOnlyList<KingdomPickSetMatch> targetPickSets,
            FormationTopAliasMode aliasMode,
            string stratColumnName);

        /// <summary>
        /// This callback receives a KingdomPickSetMatch plus an int and returns a bool.
        /// </summary>
        void ImportFormationTops(
            IDatabase ipDatabase,
            IReadOnlyList<FormationTopHeader> formationTopsToImport,
            IReadOnlyList<KingdomPickSetMatch> targetPickSets,
            FormationTopAliasMode aliasMode,
            string stratColumnName,
            Func<KingdomPickSetMatch, int, bool> currentlyProcessingHandler);

        /// <summary>
        /// exportErrors is a list the caller creates and passes in, so the caller keeps the same
        /// list after the call.
        /// </summary>
        void ExportPicks(
            IReadOnlyList<KingdomWellMatch> wellsToExport,
            MatchPicks picksToExport,
            List<string> exportErrors,
            Func<KingdomWellMatch, bool> currentlyProcessingHandler);

        /// <summary>
        /// The CurveNameSplitOption value picks which part of name is returned.
        /// </summary>
        string SplitCurveName(string name, CurveNameSplitOption option);
    }
}

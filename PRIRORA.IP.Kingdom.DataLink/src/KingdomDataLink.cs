using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using GARRALIN.Kingdom.WellQuery;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Curves;
using PRIRORA.IP.Kingdom.DataLink.Curves.Queries;
using PRIRORA.IP.Kingdom.DataLink.Curves.Reading.Data;
using PRIRORA.IP.Kingdom.DataLink.Curves.Writing;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;
using Callemex;
using Callemex.Entities;
using Callemex.PreferredTDList;
using Unit = FENVITEC.IP.Units.Unit;
using WellSubset = Callemex.Entities.WellSubset;

namespace PRIRORA.IP.Kingdom.DataLink
{
    /// <summary>
    /// Kingdom Data Link
    /// </summary>
    internal class KingdomDataLink : IKingdomDataLink, IDisposable
    {
        /// <summary>
        /// The conversion ratio for converting US Survey Feet to Metres, as defined by NOAA/NGS.
        /// </summary>
        internal const double UsSurveyFeetToMetres = 0.3048006096012192;

        private readonly IKingdomProjectFactory kingdomProjectFactory;
        private IKingdomProject kingdomProject;
        private readonly ItemCache<Borehole> boreholeCache;
        private readonly ICoordinateConversionService coordinateConversionService;
        private readonly IWellQueriesFactory wellQueriesFactory;
        /// <summary>
        /// These locks are static, so they are shared by every instance: ChangeDepths and
        /// SaveLogData calls are serialized process-wide even when curves are prepared in parallel.
        /// </summary>
        private static readonly object changeDepthsLock = new object();
        private static readonly object saveLogDataLock = new object();

        private const string UnitMetres = "m";
        private const string UnitFeet = "ft";
        private const float DefaultDepthStepFeet = 0.5f;
        /// <summary>
        /// This is 0.5 ft × 0.3048 = 0.1524 m.
        /// </summary>
        private const float DefaultDepthStepMetres = 0.1524f;

        /// <summary>
        /// Gets a value indicating whether there is a Database connected to this DataLink instance.
        /// </summary>
        public bool IsConnected { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance has been logged onto the connected Kingdom Database
        /// </summary>
        public bool IsLoggedOn => kingdomProject?.IsLoggedOn ?? false;

        /// <summary>
        /// Gets the Kingdom Database path.
        /// </summary>
        public string DatabasePath { get; private set; }

        /// <summary>
        /// Gets the Kingdom Project, if a database is connected.
        /// </summary>
        internal IKingdomProject KingdomProject => kingdomProject;

        /// <summary>
        /// Gets the units used by Kingdom for depth.
        /// </summary>
        private string ProjectUnits
        {
            get
            {
                // Any unit other than metres, including US survey feet, is reported as "ft".
                if (kingdomProject.VerticalUnit != DistanceUnit.Meters)
                {
                    return UnitFeet;
                }

                return UnitMetres;
            }
        }

        /// <summary>
        /// Gets the default depth step for Kingdom projects and curves.
        /// </summary>
        private float DefaultDepthStep
        {
            get
            {
                if (kingdomProject.VerticalUnit != DistanceUnit.Meters)
                {
                    return DefaultDepthStepFeet;
                }

                return DefaultDepthStepMetres;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KingdomDataLink" /> class.
        /// </summary>
        public KingdomDataLink()
        {
            kingdomProjectFactory = new KingdomProjectFactory();
            wellQueriesFactory = new WellQueriesFactory();
            boreholeCache = new ItemCache<Borehole>();
            coordinateConversionService = ServiceContainer.Instance.GetService<ICoordinateConversionService>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KingdomDataLink" /> class, using a provided Kingdom project factory.
        /// </summary>
        /// <param name="kingdomProjectFactory">The Kingdom project factory.</param>
        /// <param name="coordConvService">The coordinate conversion service.</param>
        /// <param name="wellQueriesFactory">The well queries factory.</param>
        internal KingdomDataLink(IKingdomProjectFactory kingdomProjectFactory, ICoordinateConversionService coordConvService, IWellQueriesFactory wellQueriesFactory = null)
        {
            this.kingdomProjectFactory = kingdomProjectFactory;
            this.coordinateConversionService = coordConvService;
            // A null factory falls back to the default WellQueriesFactory.
            this.wellQueriesFactory = wellQueriesFactory ?? new WellQueriesFactory();
            boreholeCache = new ItemCache<Borehole>();
        }

        /// <summary>
        /// Checks that a Kingdom Database is currently connected, and a user has logged on.
        /// </summary>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        private void ValidateLoggedOnDatabase()
        {
            // The connection is checked first, so the error message tells "not connected" apart
            // from "not logged on".
            if (kingdomProject == null)
            {
                throw new KingdomException("Not connected to a Kingdom database.");
            }

            if (!IsLoggedOn)
            {
                throw new KingdomException("Not logged on to a Kingdom database.");
            }
        }

        /// <summary>
        /// Connects to a Kingdom Database.
        /// </summary>
        /// <param name="databasePath">The database path.</param>
        /// <param name="databaseUsername">Username to use for database connection, previously chosen by user.</param>
        /// <param name="databasePassword">Password to use for database connection, previously chosen by user.</param>
        public void Connect(string databasePath, string databaseUsername, string databasePassword)
        {
            kingdomProject = kingdomProjectFactory.OpenProject(databasePath);
            // A blank username or password keeps the project's own value.
            if (!string.IsNullOrWhiteSpace(databaseUsername))
            {
                kingdomProject.DBUserName = databaseUsername;
            }

            if (!string.IsNullOrWhiteSpace(databasePassword))
            {
                kingdomProject.SetPassword(databasePassword);
            }

            // These are set only after the project opened and the credentials were applied without
            // throwing.
            DatabasePath = databasePath;
            IsConnected = true;
        }

        /// <summary>
        /// Disconnects from the current Kingdom database, if there is one.
        /// </summary>
        public void Disconnect()
        {
            // We don't care about any aftermath of trying to close a a Kingdom project (e.g. database being locked).
            try
            {
                // Only SseException is swallowed. Any other exception propagates before the fields
                // below are reset.
                kingdomProject?.Dispose();
            }
            catch (Callemex.Data.SseException)
            {
            }

            kingdomProject = null;
            IsConnected = false;
            DatabasePath = null;
        }

        /// <summary>
        /// Gets the authors in the connected Kingdom database. Excludes Public author.
        /// </summary>
        /// <returns>List of author names.</returns>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.</exception>
        public IEnumerable<string> GetAuthors()
        {
            if (kingdomProject == null)
            {
                throw new KingdomException("Not connected to a Kingdom database.");
            }

            // The Public author is excluded by id. The query is lazy and reads kingdomProject only
            // when enumerated.
            return kingdomProject.GetFullAuthorList().Where(author => author.Id != kingdomProject.PublicAuthorId).Select(author => author.Name);
        }

        /// <summary>
        /// Logs on to the connected Kingdom Database, using the provided author.
        /// </summary>
        /// <param name="author">Author name to log on as.</param>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.</exception>
        public void LogOn(string author)
        {
            if (kingdomProject == null)
            {
                throw new KingdomException("Not connected to a Kingdom database.");
            }

            kingdomProject.LogOn(author);
        }

        /// <summary>
        /// Gets the names of the available well subsets in the connected Kingdom db.
        /// </summary>
        /// <returns>List of well subset names</returns>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public IEnumerable<ILoadableWellGroup> GetWellSubsets()
        {
            // As an iterator, this method runs the check only at the first MoveNext, not when it
            // is called.
            ValidateLoggedOnDatabase();

            var wellSubsetManager = kingdomProject.WellSubsetManager;

            // Select all well subsets that the current author or the Public author can see.
            var currentAuthorId = kingdomProject.CurrentAuthor.Id;
            var publicAuthorId = kingdomProject.PublicAuthorId;
            // The context stays open until enumeration finishes or the enumerator is disposed.
            // Subsets whose borehole id list is null are skipped.
            using (var context = kingdomProject.GetKingdom())
            {
                foreach (var wellSubset in context.Get<WellSubset>(s => s.OwningAuthorId == currentAuthorId || s.OwningAuthorId == publicAuthorId, true))
                {
                    var boreholeIds = wellSubsetManager.GetBoreholeIds(wellSubset.Name);
                    if (boreholeIds != null)
                    {
                        yield return new KingdomLoadableWellGroup(wellSubset.Name, boreholeIds);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the well headers for the specified borehole ids, from the currently logged on Kingdom Database.
        /// </summary>
        /// <param name="boreholeIds">The Kingdom borehole IDs.</param>
        /// <param name="expansionLevel">Level of detail to load.</param>
        /// <returns>A list of <see cref="Borehole"/>s</returns>
        public IReadOnlyList<Borehole> GetWellHeaders(IEnumerable<int> boreholeIds, WellQueryExpansionLevel expansionLevel)
        {
            ValidateLoggedOnDatabase();

            boreholeCache.ItemsExpire = false;
            var queries = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, boreholeIds);
            return queries.GetBoreholes(expansionLevel);
        }

        /// <summary>
        /// Gets all of the borehole Ids from Kingdom.
        /// </summary>
        /// <returns>List of borehole ids.</returns>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public IEnumerable<int> GetAllBoreholeIds()
        {
            ValidateLoggedOnDatabase();

            boreholeCache.ItemsExpire = false;
            var queries = wellQueriesFactory.Create(kingdomProject, boreholeCache);
            return queries.GetBoreholes(WellQueryExpansionLevel.ForGetSummaryInfo).Select(ik => ik.Id);
        }

        /// <summary>
        /// Gets the curve headers for the specified borehole.
        /// </summary>
        /// <param name="boreholeId">The Kingdom borehole ID.</param>
        /// <returns>A list of <see cref="LogHeader"/>s containing summary details of the curves.</returns>
        public IEnumerable<LogHeader> GetCurveHeaders(int boreholeId)
        {
            ValidateLoggedOnDatabase();

            ICurveHeaderQueries queries = new CurveHeaderQueries(kingdomProject);
            return queries.GetLogHeadersForBorehole(boreholeId);
        }

        /// <summary>
        /// Gets the curve headers for the specified boreholes.
        /// </summary>
        /// <param name="boreholeIds">The Kingdom borehole IDs.</param>
        /// <returns>A list of <see cref="LogHeader"/>s containing summary details of the curves.</returns>
        public IEnumerable<LogHeader> GetCurveHeaders(IReadOnlyCollection<int> boreholeIds)
        {
            ValidateLoggedOnDatabase();

            ICurveHeaderQueries queries = new CurveHeaderQueries(kingdomProject);
            return queries.GetLogHeadersForBoreholes(boreholeIds);
        }

        /// <summary>
        /// Returns the names of all the stratigraphic columns that Kingdom contains.
        /// </summary>
        /// <returns>The column names.</returns>
        public IEnumerable<string> GetStratColumnNames()
        {
            ValidateLoggedOnDatabase();

            return kingdomProject.GetStratColumnNames();
        }       

        /// <summary>
        /// Gets the formation top headers for the specified boreholes.
        /// </summary>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <param name="aliasMode">Formation top alias mode.</param>
        /// <param name="stratColumnName">Stratigraphic column name, obtained by <see cref="GetStratColumnNames"/></param>
        /// <returns>
        /// A list of <see cref="FormationTopHeader" />s containing summary details of the formation tops.
        /// </returns>
        public IEnumerable<FormationTopHeader> GetFormationTopHeaders(IReadOnlyCollection<int> boreholeIds, FormationTopAliasMode aliasMode, string stratColumnName = null)
        {
            ValidateLoggedOnDatabase();

            var currentAuthorId = kingdomProject.CurrentAuthor.Id;
            // Tops and picks are read for both the current and the Public author.
            var allAuthorIds = new[] {currentAuthorId, kingdomProject.PublicAuthorId};

            IFormationTopsQuery queries = new FormationTopsQuery(null);
            using (var context = this.KingdomProject.GetKingdom())
            {
                // Tops are filtered by strat column only when the name is not blank.
                var formationTopNames = PickReader.GetFormationTopNames(this.KingdomProject, queries, context, allAuthorIds, !string.IsNullOrWhiteSpace(stratColumnName), stratColumnName).ToList();

                var formationTopPicks = GetPicksFromWells(queries, context, boreholeIds, allAuthorIds, formationTopNames, aliasMode, stratColumnName).ToList();
                var formationTopPicksTopIds = formationTopPicks.Select(pick => pick.FormationTopNameId).Distinct(); //some empty FormationTops will have no picks and need to be removed
                // The result is lazy, but it reads only lists built above, so enumerating it after
                // the context is disposed is fine. Each enumeration builds new headers and
                // recomputes BoreholeIds.
                return formationTopNames.Where(t => formationTopPicksTopIds.Contains(t.Id)).Select(t => new FormationTopHeader(t)
                {
                    BoreholeIds = formationTopPicks.Where(p => p.FormationTopNameId == t.Id).Select(p => p.BoreholeId).ToList()
                });
            }
        }

        private IEnumerable<FormationTopPick> GetPicksFromWells(IFormationTopsQuery queries, IKingdom context, IReadOnlyCollection<int> boreholeIds, IList<int> authorIds, IList<FormationTopName> tops, FormationTopAliasMode aliasMode, string stratColumnName)
        {
            switch (aliasMode)
            {
                case FormationTopAliasMode.UseAliases:
                    var aliasManager = new TopsAliasProvider(new KingdomItemsSource(kingdomProject, null));
                    // Alias mode sorts picks by depth. Author-priority mode ignores the author
                    // list.
                    return PickReader.GetAliasedPicksByAuthors(queries, context, aliasManager, boreholeIds, authorIds, tops, true, true).OrderBy(p => p.Depth);
                case FormationTopAliasMode.UseAuthorPriority:
                    return PickReader.GetPicksByAuthorPriority(this.KingdomProject, queries, context, boreholeIds, tops, true);
                default:
                    break;
            }

            return PickReader.GetPicksByAuthors(queries, context, boreholeIds, authorIds, tops, true);
        }

        private IEnumerable<FormationTopPick> GetPicksFromWell(IFormationTopsQuery queries, IKingdom context, int boreholeId, int authorId, IList<FormationTopName> tops, FormationTopAliasMode aliasMode, string stratColumnName)
        {
            switch (aliasMode)
            {
                case FormationTopAliasMode.UseAliases:
                    var aliasManager = new TopsAliasProvider(new KingdomItemsSource(kingdomProject, null));
                    return PickReader.GetAliasedPicksByAuthor(queries, context, aliasManager, boreholeId, authorId, tops, true, true).OrderBy(p => p.Depth);
                case FormationTopAliasMode.UseAuthorPriority:
                    return PickReader.GetPicksByAuthorPriority(this.KingdomProject, queries, context, boreholeId, tops, true);
                default:
                    break;
            }
            
            return PickReader.GetPicksByAuthor(queries, context, boreholeId, authorId, tops, true);
        }

        /// <summary>
        /// Matches the Kingdom wells to IP wells.
        /// </summary>
        /// <param name="ipWells">The IP wells.</param>
        /// <param name="boreholeIds">Only match selected kingdom wells.</param>
        /// <returns>A list of <see cref="KingdomWellMatch"/>s containing the IP and Kingdom Well names and information (if they exist).</returns>
        public IEnumerable<KingdomWellMatch> MatchKingdomWellsToIpWells(IReadOnlyList<IWellSummaryInformation> ipWells, IEnumerable<int> boreholeIds)
        {
            // Because this method uses yield return, this check and every query below are deferred
            // until the caller starts enumerating. Each new enumeration repeats the matching from
            // scratch.
            ValidateLoggedOnDatabase();

            var queries = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, boreholeIds);
            var wellsAlreadyUsed = new List<IWellSummaryInformation>();

            // Each borehole is matched by UWI first, then by the built well name, then by the
            // Kingdom well name, all ignoring case. An IP well claimed by an earlier borehole is
            // not offered again, so the first borehole in query order wins it.
            foreach (var borehole in queries.GetBoreholes(WellQueryExpansionLevel.ForGetSummaryInfo))
            {
                var kingdomBoreholeName = KingdomWellNaming.BuildWellName(borehole);
                var ipWell =
                    ipWells.Except(wellsAlreadyUsed).FirstOrDefault(w => w.UWI.Equals(borehole.Uwi, StringComparison.OrdinalIgnoreCase)) ??
                    ipWells.Except(wellsAlreadyUsed).FirstOrDefault(w => w.Name.Equals(kingdomBoreholeName, StringComparison.OrdinalIgnoreCase)) ??
                    ipWells.Except(wellsAlreadyUsed).FirstOrDefault(w => w.Name.Equals(borehole.Well.Name, StringComparison.OrdinalIgnoreCase));

                if (ipWell != null)
                {
                    wellsAlreadyUsed.Add(ipWell);
                }

                yield return new KingdomWellMatch(borehole.Id, kingdomBoreholeName, ipWell);
            }
        }

        /// <summary>
        /// Creates IP wells for Kingdom wells.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="wellMatches">The wells.</param>
        public void CreateIpWellsForKingdomWells(IDatabase ipDatabase, IEnumerable<KingdomWellMatch> wellMatches)
        {
            CreateIpWellsForKingdomWells(ipDatabase, wellMatches, null);
        }

        /// <summary>
        /// Creates IP wells for Kingdom wells.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="wellMatches">The wells.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to processing each well.</param>
        public void CreateIpWellsForKingdomWells(IDatabase ipDatabase, IEnumerable<KingdomWellMatch> wellMatches, Func<KingdomWellMatch, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            // The matches are materialised once, because they are read twice: once for the query
            // and once for the loop.
            var matches = wellMatches.ToList();
            var queries = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, matches.Select(wm => wm.KingdomBoreholeId));

            foreach (var wellMatch in matches)
            {
                // Returning false stops the remaining wells; wells already created stay created.
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(wellMatch) == false)
                {
                    return;
                }

                var borehole = queries.GetBorehole(wellMatch.KingdomBoreholeId, WellQueryExpansionLevel.ForGetSummaryInfo);

                if (borehole != null)
                {
                    wellMatch.IpWell = ipDatabase.NewWell(KingdomWellNaming.BuildWellName(borehole));

                    // At time of writing, the IP API had a bug where the UWI wasn't such stored inside the well identity,
                    // so it wasn't getting registered at all on the UWI index, leading to cross referencing issues.
                    if (wellMatch.IpWell != null)
                    {
                        wellMatch.IpWell.UWI = borehole.Uwi;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the IP well default curve set depth cruve for Kingdom wells.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="wellMatches">The well matches.</param>
        /// <param name="logHeadersByBoreholeId">The log headers by borehole.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to processing each well.</param>
        public void CreateDepthCurvesForIpWells(IDatabase ipDatabase, IEnumerable<KingdomWellMatch> wellMatches, IDictionary<int, IList<LogHeader>> logHeadersByBoreholeId, Func<KingdomWellMatch, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            // Wells without an IP well, or that already have a default depth curve, are skipped,
            // so a rerun never replaces an existing depth curve.
            var matches = wellMatches.Where(wm => wm.IpWell != null && wm.IpWell.DefaultCurveSet.DepthCurve == null).ToList();
            var queries = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, matches.Select(wm => wm.KingdomBoreholeId));

            // The wells run concurrently, so the handler must tolerate parallel calls. Returning
            // false skips only that well instead of ending the loop.
            Parallel.ForEach(matches, match =>
            {
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(match) == false)
                {
                    return;
                }

                var borehole = queries.GetBorehole(match.KingdomBoreholeId, WellQueryExpansionLevel.ForGetSummaryInfo);

                if (borehole == null)
                {
                    return;
                }

                // Borehole depths are preferred. Otherwise the range comes from the curve headers,
                // in Kingdom units.
                if (borehole.BottomDepth != null && borehole.TopDepth != null)
                {
                    match.IpWell.NewDepthCurve(ProjectUnits, DefaultDepthStep, borehole.TopDepth.Value, borehole.BottomDepth.Value);
                }
                else
                {
                    // A borehole with no headers gets no depth curve.
                    if (!logHeadersByBoreholeId.ContainsKey(borehole.Id))
                    {
                        return;
                    }

                    var topDepth = logHeadersByBoreholeId[borehole.Id].Where(l => l.StartDepth.HasValue).Min(l => l.StartDepth);
                    // The top uses any header with a start depth, but the bottom needs start,
                    // count and rate. Example: start 1000 with 201 values at 0.5 gives a bottom of
                    // 1100.
                    var bottomDepth = logHeadersByBoreholeId[borehole.Id].Where(l => l.StartDepth.HasValue && l.ValuesCount.HasValue && l.DepthSampleRate.HasValue)
                        .Max(l => (double?)(l.StartDepth.Value + ((l.ValuesCount.Value - 1) * l.DepthSampleRate.Value)));
                    // Headers that give no top or no bottom leave the well without a depth curve too.
                    if (topDepth == null || bottomDepth == null)
                    {
                        return;
                    }

                    match.IpWell.NewDepthCurve(ProjectUnits, DefaultDepthStep, topDepth.Value, bottomDepth.Value);
                }
            });
        }

        /// <summary>
        /// When objectToTest is null, the value function is never called, so it may dereference
        /// that object. Blank values also leave the attribute as it was.
        /// </summary>
        private static void SetWellAttributeIfNotNull(IWell well, string attribute, object objectToTest, Func<string> getValueFunction)
        {
            if (objectToTest == null)
            {
                return;
            }

            string value = getValueFunction();
            if (!string.IsNullOrWhiteSpace(value))
            {
                well.WellAttribute[attribute] = value;
            }
        }

        /// <summary>
        /// Values within 0.00001 of zero print as "0". Scientific notation is expanded: 1E+15
        /// prints as "1000000000000000.0", and 0.00001 prints as "0.00001".
        /// </summary>
        private static string FormatDouble(double value)
        {
            if (Math.Abs(value) < 0.00001)
            {
                return "0";
            }

            var doubleString = value.ToString(CultureInfo.InvariantCulture);
            if (doubleString.Contains("E+") || doubleString.Contains("E-"))
            {
                return string.Format(CultureInfo.InvariantCulture, "{0:0.0###############}", value);
            }

            return doubleString;
        }

        /// <summary>
        /// Imports well headers from Kingdom to IP.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="wellsToImport">The wells to import.</param>
        public void ImportWellHeaders(IDatabase ipDatabase, IReadOnlyList<KingdomWellMatch> wellsToImport)
        {
            ImportWellHeaders(ipDatabase, wellsToImport, null);
        }

        /// <summary>
        /// Imports well headers from Kingdom to IP.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="wellsToImport">The wells to import.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to processing each well.</param>
        public void ImportWellHeaders(IDatabase ipDatabase, IReadOnlyList<KingdomWellMatch> wellsToImport, Func<KingdomWellMatch, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            var queries = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, wellsToImport.Select(w => w.KingdomBoreholeId));
            // Boreholes are loaded once for all matches, at the well-info level.
            var boreholes = queries.GetBoreholes(WellQueryExpansionLevel.ForGetWellInfo).ToList();

            foreach (var wellMatch in wellsToImport)
            {
                // Returning false stops the remaining wells; earlier wells keep their updates.
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(wellMatch) == false)
                {
                    return;
                }

                var borehole = boreholes.FirstOrDefault(b => wellMatch.KingdomBoreholeId == b.Id);
                var ipWell = wellMatch.IpWell;

                if (borehole == null || borehole.Well == null || ipWell == null)
                {
                    wellMatch.Result = false;
                    wellMatch.ErrorMessage = "No well found.";
                    continue;
                }

                // Only wells that are not loaded and have a non-negative DatabaseNumber are
                // loaded. A failed load skips the well with an error.
                if (!ipWell.IsLoaded && ipWell.DatabaseNumber >= 0 && !ipWell.LoadDataFromDB())
                {
                    wellMatch.Result = false;
                    wellMatch.ErrorMessage = string.Format("Unable to load {0} well.", FENVITEC.IP.IpResources.ApplicationShortName);
                    continue;
                }

                ipWell.Identity.WellName = KingdomWellNaming.BuildWellName(borehole);
                ipWell.UWI = borehole.Uwi;
                // A blank alternate UWI keeps the existing API number.
                if (!string.IsNullOrWhiteSpace(borehole.AlternateUWI))
                {
                    ipWell.APINumber = borehole.AlternateUWI;
                }

                var kingdomWell = borehole.Well;
                var ipWellLocation = ipWell.LocationInfo;

                ImportWellLocation(wellMatch, kingdomWell, ipWellLocation);

                SetWellAttributeIfNotNull(ipWell, "Company", borehole.Operator, () => borehole.Operator.Name);
                // Field and Location are set only when a producing field exists.
                if (borehole.ProducingField != null)
                {
                    if (!string.IsNullOrWhiteSpace(borehole.ProducingField.Name))
                    {
                        ipWell.WellAttribute["Field"] = borehole.ProducingField.Name;
                    }

                    SetWellAttributeIfNotNull(ipWell, "Location", borehole.ProducingField.GeopoliticalName, () => borehole.ProducingField.GeopoliticalName.Name);
                }

                SetWellAttributeIfNotNull(ipWell, "County", borehole.Well.County, () => borehole.Well.County.Name);
                SetWellAttributeIfNotNull(ipWell, "State", borehole.Well.State, () => borehole.Well.State.Name);
                SetWellAttributeIfNotNull(ipWell, "Country", borehole.Well.Country, () => borehole.Well.Country.Name);

                ImportWellElevations(wellMatch, borehole.Well, ipWell);

                // Only the first township range is used.
                var townshipRange = borehole.Well.WellTownshipRange == null ? null : borehole.Well.WellTownshipRange.FirstOrDefault();
                if (townshipRange != null)
                {
                    if (townshipRange.SectionNumber.HasValue)
                    {
                        ipWell.WellAttribute["Section"] = townshipRange.SectionNumber.Value.ToString(CultureInfo.InvariantCulture);
                    }

                    if (townshipRange.TownshipNumber.HasValue)
                    {
                        // Example: township 12 with direction "N" gives "12, N". The number is
                        // formatted in the current culture.
                        ipWell.WellAttribute["Township"] = string.Format(CultureInfo.CurrentCulture, "{0}, {1}", townshipRange.TownshipNumber.Value, townshipRange.TownshipDirection).Trim();
                    }

                    if (townshipRange.RangeNumber.HasValue)
                    {
                        ipWell.WellAttribute["Range"] = string.Format(CultureInfo.CurrentCulture, "{0}, {1}", townshipRange.RangeNumber.Value, townshipRange.RangeDirection).Trim();
                    }
                }

                wellMatch.Result = true;
            }
        }

        internal bool ImportWellLocation(KingdomWellMatch wellMatch, Well well, IWellLocation ipWellLocation)
        {
            // The import fails only when neither pair is complete. A well with just X/Y, or just
            // lat/long, still gets that one pair imported.
            if (well.SurfaceLocX == null || well.SurfaceLocY == null)
            {
                if (well.Latitude == null || well.Longitude == null)
                {
                    return false;
                }
            }

            var undefinedCrs = coordinateConversionService.ObtainUndefinedGeodatumDisplayObject();
            ICoordinateReferenceSystemDisplayObject kingdomCrs;
            ICoordinateReferenceSystemDisplayObject kingdomCrsBaseGeodatum = null;
            bool hasDefinedGeodatum = false;
            // GetCrs returns true only when the code resolves to a CRS whose datum is defined.
            bool hasDefinedCrs = GetCrs(kingdomProject.EPSGCode, out kingdomCrs);
            if (hasDefinedCrs)
            {
                kingdomCrsBaseGeodatum = coordinateConversionService.GetBaseGeodatum(kingdomCrs);
                // A geodatum counts only when the CRS is defined and its base datum resolves to a
                // defined datum.
                hasDefinedGeodatum = kingdomCrsBaseGeodatum != null && !coordinateConversionService.IsDatumUndefined(kingdomCrsBaseGeodatum);
            }

            if (well.Latitude != null && well.Longitude != null)
            {
                double lat = well.Latitude.Value;
                double lon = well.Longitude.Value;
                if (hasDefinedGeodatum)
                {
                    ipWellLocation.UpdateLongLat(lon, lat, kingdomCrsBaseGeodatum.Id.ToString());
                }
                else
                {
                    ipWellLocation.UpdateLongLat(lon, lat, undefinedCrs.Id.ToString());
                    wellMatch.WarningMessages.Add("Kingdom Geodatum is unrecognised, well Geodatum has been set to 'Undefined'.");
                }
            }

            if (well.SurfaceLocX != null && well.SurfaceLocY != null)
            {
                double x = well.SurfaceLocX.Value;
                double y = well.SurfaceLocY.Value;
                if (kingdomProject.MapUnit == DistanceUnit.Feet)
                {
                    // Only US survey feet are scaled; any other map unit is copied unchanged.
                    // Example: 1000 ftUS × 0.3048006096012192 = 304.8006096 m.
                    x *= UsSurveyFeetToMetres;
                    y *= UsSurveyFeetToMetres;
                }

                if (hasDefinedCrs)
                {
                    ipWellLocation.UpdateXY(x, y, kingdomCrs.Id.ToString());
                }
                else
                {
                    ipWellLocation.UpdateXY(x, y, undefinedCrs.Id.ToString());
                    wellMatch.WarningMessages.Add("Kingdom Coordinate System is unrecognised, well Grid System has been set to 'Undefined'.");
                }
            }

            return true;
        }

        // Note: Elevation type and units are not stored in the Log Curve Sets, but the Kingdom ones are in
        //       whatever is the project units while the IP ones (in the default curve set) are in whatever
        //       units the depth curve is in.  So depending on what IP is set to do when it loads, they might not match.
        //       The IP well alone doesn't have the sufficient data to fully determine what units the Kingdom elevations
        //       are expected to be loaded in, we need to also use the KingdomProject. 
        internal void ImportWellElevations(KingdomWellMatch wellMatch, Well kingdomWell, IWell ipWell)
        {
            var unitConversion = 1.0;
            var wellUnitDiffersFromKingdom =
                ipWell.DefaultCurveSet != null &&
                ipWell.DefaultCurveSet.DepthCurve != null &&
                !ipWell.DefaultCurveSet.DepthCurve.Units.Equals(this.ProjectUnits, StringComparison.OrdinalIgnoreCase);

            if (wellUnitDiffersFromKingdom)
            {
                // Unit conversion from Kingdom unit, which is the project DistanceUnit, to IP unit.
                var units = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
                var feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);

                Unit fromUnit = this.KingdomProject.VerticalUnit == DistanceUnit.Meters ? units : feet;
                Unit toUnit = ipWell.DefaultCurveSet.DepthCurve.Units.StartsWith("F", StringComparison.OrdinalIgnoreCase) ? feet : units;

                // This is the conversion of one unit. Multiplying elevations by it assumes a pure
                // ratio between the two units with no offset.
                unitConversion = fromUnit.ToUnit(toUnit, 1);
            }

            if (kingdomWell.KBElevation != null)
            {
                ipWell.KellyBushingElevation = kingdomWell.KBElevation.Value * unitConversion;
            }

            if (kingdomWell.DFElevation != null)
            {
                ipWell.DrillFloorElevation = kingdomWell.DFElevation.Value * unitConversion;
            }

            if (kingdomWell.SurfaceElevation != null)
            {
                ipWell.GroundLevelElevation = kingdomWell.SurfaceElevation.Value * unitConversion;
            }

            // The reference elevation stays 0 when the reference is GL or unknown, or when the
            // chosen elevation is missing.
            double referenceElevation = 0;

            switch (kingdomWell.ElevationReference)
            {
                case ElevationReferenceType.ElevationReferenceKB:
                    ipWell.LogDepthDatum = LogDepthDatum.KellyBushingElevation;
                    if (kingdomWell.KBElevation != null)
                    {
                        referenceElevation = ipWell.KellyBushingElevation;
                    }

                    break;

                case ElevationReferenceType.ElevationReferenceDF:
                    ipWell.LogDepthDatum = LogDepthDatum.DrillFloorElevation;
                    if (kingdomWell.DFElevation != null)
                    {
                        referenceElevation = ipWell.DrillFloorElevation;
                    }

                    break;

                case ElevationReferenceType.ElevationReferenceGL:
                    ipWell.LogDepthDatum = LogDepthDatum.Undefined;
                    wellMatch.WarningMessages.Add("Kingdom elevation reference 'GL' is not available in IP, so the well 'Log Measured From' is undefined.");
                    break;

                default:
                    ipWell.LogDepthDatum = LogDepthDatum.Undefined;
                    break;                    
            }

            // The permanent datum is always ground level at 0, so the KB or DF elevation is
            // carried whole in ElevationAbovePermanentDatum. ExportWellElevations checks the same
            // sum on the way back. The float cast keeps about seven significant digits.
            ipWell.PermanentDatum = PermanentDatum.GroundLevelElevation;
            ipWell.PermanentDatumElevation = 0;
            ipWell.ElevationAbovePermanentDatum = (float)referenceElevation;            
        }

        /// <summary>
        /// Matches the IP curves to Kingdom curves.
        /// </summary>
        /// <param name="destinationCurveSet">The destination curve set.</param>
        /// <param name="kingdomLogHeaders">The kingdom log headers.</param>
        /// <returns>A list of <see cref="KingdomCurveMatch"/>s containing the IP and Kingdom names and information (if they exist).</returns>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public IEnumerable<KingdomCurveMatch> MatchKingdomCurvesToIpCurves(ICurveSet destinationCurveSet, IEnumerable<LogHeader> kingdomLogHeaders)
        {
            // The check and the matching are deferred until enumeration, because this method is an
            // iterator.
            ValidateLoggedOnDatabase();

            // Gather the list of IP Curves currently in the destination well so that we can remove any one that
            // has a distinct curve matched name once we processed a Kingdom header.  In the end, any remaining
            // IP curve will be matched to a null Kingdom curve name.
            var ipCurves = destinationCurveSet.Curves.ToList();

            // Try and match curves from Kingdom by name.
            foreach (var logHeader in kingdomLogHeaders)
            {
                // Get the corresponding IP curve in the destination well.
                var convertedName = KingdomCurveNameConverter.GetIpName(logHeader.Name);
                // Each IP curve is claimed at most once, by the first header whose converted name
                // matches it ignoring case. Headers with no match yield a null IP curve.
                var ipCurve = ipCurves.FirstOrDefault(c => c.DisplayName.Equals(convertedName, StringComparison.OrdinalIgnoreCase));

                if (ipCurve != null)
                {
                    ipCurves.Remove(ipCurve);
                }

                // IpCurveName is set even when no IP curve exists, so
                // CreateIpCurvesForKingdomCurves can name the new curve.
                yield return new KingdomCurveMatch(logHeader, ipCurve) {IpCurveName = convertedName};
            }
        }

        /// <summary>
        /// Creates Kingdom curves for IP curves.
        /// </summary>
        /// <param name="destinationCurveSet">The destination curve set.</param>
        /// <param name="curveMatches">The <see cref="KingdomCurveMatch"/>s.</param>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void CreateIpCurvesForKingdomCurves(ICurveSet destinationCurveSet, IEnumerable<KingdomCurveMatch> curveMatches)
        {
            ValidateLoggedOnDatabase();

            foreach (var match in curveMatches)
            {
                try
                {
                    // The raw Kingdom name is used when no IP name was set. A failure is recorded
                    // on that match and the loop continues.
                    match.IpCurve = destinationCurveSet.NewCurve(match.IpCurveName ?? match.KingdomLogHeader.Name, CurveDataType.Single, DataType.Float);
                }
                catch (Exception e)
                {
                    match.Result = false;
                    match.ErrorMessage = string.Format("Error creating new curve: {0}", e.Message);
                }
            }
        }

        /// <summary>
        /// Imports the curves from Kingdom logs.
        /// </summary>
        /// <param name="destinationCurveSet">The log readings.</param>
        /// <param name="curveMatches">The curve matches.</param>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void ImportKingdomCurves(ICurveSet destinationCurveSet, IReadOnlyCollection<KingdomCurveMatch> curveMatches)
        {
            ImportKingdomCurves(destinationCurveSet, curveMatches, null);
        }

        /// <summary>
        /// Imports the curves from Kingdom logs.
        /// </summary>
        /// <param name="destinationCurveSet">The log readings.</param>
        /// <param name="curveMatches">The curve matches.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to importing each curve.</param>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void ImportKingdomCurves(ICurveSet destinationCurveSet, IReadOnlyCollection<KingdomCurveMatch> curveMatches, Func<KingdomCurveMatch, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            double stepToUse = 0.0;
            // The HashSet drops exactly equal doubles, so overlapping curves contribute each depth
            // only once.
            var depths = new HashSet<double>();

            // Depths are left unchanged when the units already match or when there is no depth
            // curve. In that second case the depth curve created below also uses ProjectUnits, so
            // the two stay consistent.
            Func<double, double> convertDepth = depth => depth;
            if (destinationCurveSet.DepthCurve != null && !destinationCurveSet.DepthCurve.Units.Equals(this.ProjectUnits, StringComparison.OrdinalIgnoreCase))
            {
                // Any unit starting with F, in any case, is treated as feet; everything else takes
                // the Unit type, as it does for a metres project.
                var fromUnit = this.KingdomProject.VerticalUnit == DistanceUnit.Meters ? UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres) : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);
                var toUnit = destinationCurveSet.DepthCurve.Units.StartsWith("F", StringComparison.OrdinalIgnoreCase) ? UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet) : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
                convertDepth = depth => fromUnit.ToUnit(toUnit, depth);
            }

            if (!destinationCurveSet.IsIrregular)
            {
                double existingMin, existingMax;
                if (destinationCurveSet.DepthCurve == null)
                {
                    // If the curve set doesn't have a depth curve currently then set one up in Kingdom units.
                    // Find the most prominent depth step (i.e. the sample rate for the most number of curves) and use that.
                    // However, if there wasn't one, default to something.
                    var prominentKingdomStep = curveMatches.Select(m => m.KingdomLogHeader)
                                                           .Where(h => h.DepthSampleRate.HasValue)
                                                           .GroupBy(h => h.DepthSampleRate.Value)
                                                           .OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
                    // FirstOrDefault returns 0 when no header has a rate, and that falls back to
                    // the default step. When counts tie, the rate seen first wins, because
                    // OrderByDescending keeps the input order.
                    stepToUse = prominentKingdomStep <= 0.0 ? DefaultDepthStep : prominentKingdomStep;
                    // These seeds make the first qualifying header set both ends of the range.
                    existingMin = Double.MaxValue;
                    existingMax = Double.MinValue;
                }
                else
                {
                    // The step comes from the existing curve. Example: top 1000 and bottom 1100
                    // with 201 values give 0.5.
                    stepToUse = (destinationCurveSet.DepthCurve.BottomDepth - destinationCurveSet.DepthCurve.TopDepth) / (destinationCurveSet.DepthCurve.NumberOfValues - 1);
                    existingMin = destinationCurveSet.DepthCurve.TopDepth;
                    existingMax = destinationCurveSet.DepthCurve.BottomDepth;
                }

                // For each of the matched curves, get the curve's top and bottom depth and convert them to
                // the expected Kingdom unit (IP deals with metres internally) and figure out the min and max
                // depths for a potential new depth curve.
                foreach (var match in curveMatches)
                {
                    var header = match.KingdomLogHeader;
                    if (header.StartDepth.HasValue && header.DepthSampleRate.HasValue && header.ValuesCount.HasValue)
                    {
                        existingMin = Math.Min(existingMin, convertDepth(header.StartDepth.Value));
                        // The last sample lies at start + (count − 1) × rate. Example: start 1000
                        // with 201 values at 0.5 gives 1100, which is then converted to
                        // destination units.
                        existingMax = Math.Max(existingMax, convertDepth((header.StartDepth.Value + ((header.ValuesCount.Value - 1) * header.DepthSampleRate.Value))));
                    }
                }

                // A regular set needs only the extremes; the irregular branch below collects every
                // sample depth instead.
                depths.Add(existingMin);
                depths.Add(existingMax);

                // If there isn't a depth curve, create one in the destination curve set in Kingdom units.
                if (destinationCurveSet.DepthCurve == null)
                {
                    // The well's default depth curve is created first, and only then is this set
                    // resized.
                    if (destinationCurveSet.Well.DefaultCurveSet.DepthCurve == null)
                    {
                        // We should maintain the default well depth curve.
                        destinationCurveSet.Well.NewDepthCurve(ProjectUnits, (float) stepToUse, existingMin, existingMax);
                    }
                    // This uses the same static lock as EnlargeCurveSetDepth, because ChangeDepths
                    // acts on the whole well.
                    lock (changeDepthsLock)
                    {
                        destinationCurveSet.ChangeDepths(existingMin, existingMax, stepToUse);
                    }
                }
            }
            else
            {
                foreach (var match in curveMatches)
                {
                    var header = match.KingdomLogHeader;
                    if (header.StartDepth.HasValue && header.DepthSampleRate.HasValue && header.ValuesCount.HasValue)
                    {
                        var depth = header.StartDepth.Value;
                        
                        for (var i = 0; i < header.ValuesCount; i++)
                        {
                            // Each sample depth is converted on its own, so the set receives
                            // depths in destination units.
                            depths.Add(convertDepth(depth + (i * header.DepthSampleRate.Value)));
                        }
                    }
                }
            }

            // In the irregular branch, if no header has a start, a rate and a count, depths is
            // empty, and the set gets no new depths.
            if (depths.Count > 0)
            {
                CreateDepthsForCurve(destinationCurveSet, depths);
            }
            // All log data is fetched in one query before the loop. A header missing from the
            // result is reported per match below.
            var logDataList = new CurveHeaderQueries(kingdomProject).GetLogData(curveMatches.Select(m => m.KingdomLogHeader.Id)).ToList();

            // Import each Kingdom curve and resample if needed.
            foreach (var match in curveMatches)
            {
                // Returning false stops the remaining curves; curves already written stay in the
                // set.
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(match) == false)
                {
                    return;
                }

                var logData = logDataList.FirstOrDefault(l => l.Id == match.KingdomLogHeader.Id);

                if (logData == null)
                {
                    match.Result = false;
                    match.ErrorMessage = "Curve does not exist in database";
                    continue;
                }

                if (!logData.DepthSampleRate.HasValue)
                {
                    match.Result = false;
                    match.ErrorMessage = "Curve step is undefined";
                    continue;
                }

                if (logData.LogDataValues == null || logData.LogDataValues.Count == 0 || !logData.StartDepth.HasValue)
                {
                    match.Result = false;
                    match.ErrorMessage = "Curve does not contain any data";
                    continue;
                }

                // Get the data values, resample if we need to, then try again if we couldn't and remove NaNs.
                IEnumerable<float> values = logData.LogDataValues.Select(v => float.IsNaN(v) ? -999f : v);
                // The step is converted to destination units so it can be compared with stepToUse,
                // which is already in those units.
                var sampleRate = convertDepth(logData.DepthSampleRate.Value);

                // Only regular sets are resampled. For irregular sets stepToUse stays 0 and the
                // Kingdom spacing is kept.
                if (!destinationCurveSet.IsIrregular && !Resampler.DoStepsMatch(stepToUse, sampleRate))
                {
                    try
                    {
                        var resampler = new Resampler();
                        values = resampler.Resample(values, sampleRate, stepToUse);
                    }
                    catch (Exception ex)
                    {
                        match.Result = false;
                        match.ErrorMessage = string.Format("Unable to resample data for curve: {0}", ex.Message);
                        continue;
                    }
                }

                var doubleValues = values.Select(c => (double)c).ToArray();
                var firstDepth = convertDepth(logData.StartDepth.Value);

                // The curve is created here if CreateIpCurvesForKingdomCurves did not create it or
                // failed to.
                if (match.IpCurve == null)
                {
                    match.IpCurve = destinationCurveSet.NewCurve(match.IpCurveName, CurveDataType.Single, DataType.Float);
                }

                // In an irregular set, each sample is written at the index of its own depth, one
                // value at a time. In a regular set, one block is written from the index of the
                // first depth, which relies on the data now sharing the set's step.
                if (destinationCurveSet.IsIrregular)
                {
                    for (var i = 0; i < doubleValues.Length; i++)
                    {
                        var startIndex = destinationCurveSet.DepthCurve.GetIndex(firstDepth + (i * sampleRate));
                        match.IpCurve.SetValues(startIndex, new[] { doubleValues[i] }, 1);
                    }
                }
                else
                {
                    var startIndex = match.IpCurve.GetIndexFromDepthCurve(firstDepth);
                    match.IpCurve.SetValues(startIndex, doubleValues, doubleValues.Length);
                }

                match.Result = true;
                match.ErrorMessage = null;
            }
        }

        /// <summary>
        /// Matches the IP wells to Kingdom wells.
        /// </summary>
        /// <param name="ipWells">The IP wells.</param>
        /// <param name="outerJoin">if set to <c>true</c> returns both non-matches for the list of Kingdom wells, as well as IP wells that
        /// don't correspond to a loaded Kingdom well</param>
        /// <returns>
        /// A list of <see cref="KingdomWellMatch" />s containing the IP and Kingdom Well names and matching information (if they exist).
        /// </returns>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public IEnumerable<KingdomWellMatch> MatchIpWellsToKingdomWells(IEnumerable<IWellSummaryInformation> ipWells, bool outerJoin = false)
        {
            ValidateLoggedOnDatabase();

            using (var context = kingdomProject.GetKingdom())
            {
                var mapper = new IpKingdomMapper(ipWells);
                // Matches walks the boreholes inside this using and returns collections it already
                // holds, so the result stays usable after the context is disposed.
                return mapper.Matches(context, outerJoin);
            }
        }

        /// <summary>
        /// Creates Kingdom wells for IP wells.
        /// </summary>
        /// <param name="wellMatches">The IP wells, matched to Kingdom wells.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to processing each well.</param>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void CreateKingdomWellsForIpWells(IEnumerable<KingdomWellMatch> wellMatches, Func<KingdomWellMatch, bool> currentlyProcessingHandler = null)
        {
            ValidateLoggedOnDatabase();

            // Matches are keyed by IP UWI. A null or repeated UWI throws before any well is
            // created, and the batch callback relies on this key to find each match.
            var matchesByUwi = wellMatches.ToDictionary(m => m.IpWell.UWI, m => m);
            // Wells are buffered and written in batches of 500. After each batch is saved, the
            // callback copies the new borehole and its id into the match with the same UWI.
            var bulkWellCreator = new BulkWellCreator(savedBoreholes => StoreBoreholesInKingdomWellMatches(matchesByUwi, savedBoreholes), 500);

            foreach (var match in matchesByUwi.Values)
            {
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(match) == false)
                {
                    // Returning false ends the loop at once, without reaching the flush below.
                    return;
                }

                try
                {
                    var borehole = bulkWellCreator.CreateWell(kingdomProject, match.IpWell.UWI);
                    // A null borehole from the creator is reported as an invalid UWI. Exceptions
                    // are recorded per match and the loop continues.
                    if (borehole == null)
                    {
                        match.Result = false;
                        match.ErrorMessage = "This well does not have a valid UWI.";

                    }
                }
                catch (Exception ex)
                {
                    match.Result = false;
                    match.ErrorMessage = string.Format("Unable to create Kingdom well: {0}", ex.Message);
                }
            }

            // This writes the last partial batch; matches in that batch receive their Kingdom ids
            // only at this point.
            bulkWellCreator.FlushWellCache(kingdomProject);
        }

        private void StoreBoreholesInKingdomWellMatches(IDictionary<string, KingdomWellMatch> wellMatches, IEnumerable<Borehole> savedBoreholes)
        {
            foreach (var borehole in savedBoreholes)
            {
                KingdomWellMatch match;
                // The lookup is a case-sensitive UWI match. A saved borehole whose UWI is not a
                // key is ignored.
                if (wellMatches.TryGetValue(borehole.Uwi, out match))
                {
                    match.KingdomBorehole = borehole;
                    match.KingdomBoreholeId = borehole.Id;
                }
            }
        }

        /// <summary>
        /// Exports well headers from IP to Kingdom.
        /// </summary>
        /// <param name="wellsToExport">The wells to export.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to processing each well.</param>
        public void ExportWellHeaders(IReadOnlyList<KingdomWellMatch> wellsToExport, Func<KingdomWellMatch, bool> currentlyProcessingHandler = null)
        {
            ValidateLoggedOnDatabase();

            // Wells that already carry an error, for example from well creation, are skipped.
            foreach (var wellMatch in wellsToExport.Where(w => w.ErrorMessage == null))
            {
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(wellMatch) == false)
                {
                    // Returning false stops the remaining wells; wells already saved stay saved.
                    return;
                }

                try
                {
                    // A fresh context is opened per well, so a failure rolls into that well's
                    // error only.
                    using (var context = kingdomProject.GetKingdom())
                    {
                        Borehole borehole;
                        // A borehole set by CreateKingdomWellsForIpWells is reused rather than
                        // read again.
                        if (wellMatch.KingdomBorehole != null)
                        {
                            borehole = wellMatch.KingdomBorehole;
                        }
                        else
                        {
                            var boreholeId = wellMatch.KingdomBoreholeId;
                            borehole = context.Get<Borehole, ExpandedCallemexEntity<Borehole>>(
                                            new Borehole(),
                                            b => new ExpandedCallemexEntity<Borehole> { Entity = b, Expanded = new object[] { b.Well, b.Well.WellTownshipRange } },
                                            b => b.Id == boreholeId,
                                            false)
                                        .Select(ex => ex.Entity).FirstOrDefault();

                            if (borehole == null)
                            {
                                wellMatch.Result = false;
                                wellMatch.ErrorMessage = "Unable to locate Kingdom borehole.";
                                continue;
                            }
                        }

                        var ipWell = wellMatch.IpWell;
                        if (!ipWell.IsLoaded && ipWell.DatabaseNumber >= 0 && !ipWell.LoadDataFromDB())
                        {
                            wellMatch.Result = false;
                            wellMatch.ErrorMessage = string.Format("Unable to load {0} well.", FENVITEC.IP.IpResources.ApplicationShortName);
                            continue;
                        }

                        // Well 
                        // Note: Elevations need to be converted into Kingdom project units, because the Well entity doesn't have
                        // units to it, and the curve ChangeDepths() method delivers values in m for IP usage.
                        var well = borehole.Well;
                        well.Name = ipWell.Identity.WellName;

                        var ipWellLocation = ipWell.LocationInfo;
                        ExportWellLocation(wellMatch, ipWellLocation, well);

                        borehole.Name = ipWell.Identity.WellName;
                        borehole.Uwi = borehole.Uwi;
                        if (!string.IsNullOrWhiteSpace(ipWell.APINumber))
                        {
                            borehole.AlternateUWI = ipWell.APINumber;
                        }

                        var populator = new KingdomEntityPopulator();
                        borehole.Operator = populator.Populate<WellOperator>(ipWell.WellAttribute["Company"], (o, v) => o.Name = v);
                        borehole.ProducingField = populator.Populate<ProducingField>(ipWell.WellAttribute["Field"], (o, v) => o.Name = v);
                        borehole.Well.County = populator.Populate<County>(ipWell.WellAttribute["County"], (o, v) => o.Name = v);
                        borehole.Well.Country = populator.Populate<Country>(ipWell.WellAttribute["Country"], (o, v) => o.Name = v);
                        borehole.Well.State = populator.Populate<State>(ipWell.WellAttribute["State"], (o, v) => o.Name = v);
                        if (borehole.ProducingField != null)
                        {
                            borehole.ProducingField.GeopoliticalName = populator.Populate<GeopoliticalName>(ipWell.WellAttribute["Location"], (o, v) => o.Name = v);
                        }

                        ExportWellElevations(wellMatch, ipWell, well);

                        // Well depth values in Kingdom are only used for quick reference, they aren't used for curve depth values.
                        if (borehole.TopDepth == null || borehole.BottomDepth == null)
                        {
                            var depthCurve = ipWell.DefaultCurveSet.DepthCurve; // Even though it's the default curve set, ChangeDepths alters the whole well curve.

                            // Well and Kb elevations are converted from the IP units (The project depth unit) to Kingdom project units (The KingdomProject.VerticalUnit), 
                            // but there isn't a way to know the Kingdom project units as a property in Well alone. So here we use a bit of extra knowledge.    
                            var feetToMetre = depthCurve.Units.StartsWith(UnitMetres, StringComparison.OrdinalIgnoreCase) && kingdomProject.VerticalUnit == DistanceUnit.Feet;
                            var metreToFeet = depthCurve.Units.StartsWith("F", StringComparison.OrdinalIgnoreCase) && kingdomProject.VerticalUnit == DistanceUnit.Meters;

                            // Kingdom top and bottom depths are filled only when one of them is
                            // empty; existing values are left alone.
                            var topDepth = depthCurve.TopDepth;
                            var bottomDepth = depthCurve.BottomDepth;

                            if (feetToMetre || metreToFeet)
                            {
                                Unit unitConversion = UnitCatalogue.GetUnit(feetToMetre ? UnitCatalogue.UnitTypes.Metres : UnitCatalogue.UnitTypes.Feet);
                                Unit metreUnit = UnitCatalogue.GetUnit(feetToMetre ? UnitCatalogue.UnitTypes.Feet : UnitCatalogue.UnitTypes.Metres);

                                topDepth = unitConversion.ToUnit(metreUnit, topDepth);                                
                                bottomDepth = unitConversion.ToUnit(metreUnit, bottomDepth);
                            }

                            borehole.TopDepth = topDepth;
                            borehole.BottomDepth = bottomDepth;
                        }

                        context.AddObject(borehole);

                        context.SaveChanges();
                        boreholeCache.RemoveItem(borehole.Id); // Remove it from the local cache so fresh data is used next time.
                        wellMatch.Result = true;
                    }
                }
                catch (Exception ex)
                {
                    wellMatch.Result = false;
                    wellMatch.ErrorMessage = string.Format("Error populating Kingdom well: {0}", ex.Message);
                }
            }
        }

        internal bool ExportWellLocation(KingdomWellMatch wellMatch, IWellLocation ipWellLocation, Well well)
        {
            // Nothing defined?
            var x = ipWellLocation.X;
            var y = ipWellLocation.Y;
            var latitude = ipWellLocation.Latitude;
            var longitude = ipWellLocation.Longitude;
            // Zero counts as unset. When both pairs are zero there is nothing to export, and a
            // point lying exactly at zero cannot be told apart from a missing one.
            if (x == 0.0 && y == 0.0 && latitude == 0.0 && longitude == 0.0)
            {
                return false;
            }

            // Kingdom well may be locked.
            if (well.SurfaceLocationLock)
            {
                wellMatch.WarningMessages.Add("Kingdom well surface location is locked.");
                return false;
            }

            ICoordinateReferenceSystemDisplayObject kingdomCrs;
            ICoordinateReferenceSystemDisplayObject kingdomCrsBaseGeodatum = null;
            bool hasDefinedGeodatum = false;
            bool hasDefinedCrs = GetCrs(kingdomProject.EPSGCode, out kingdomCrs);
            if (hasDefinedCrs)
            {
                kingdomCrsBaseGeodatum = coordinateConversionService.GetBaseGeodatum(kingdomCrs);
                hasDefinedGeodatum = kingdomCrsBaseGeodatum != null && !coordinateConversionService.IsDatumUndefined(kingdomCrsBaseGeodatum);
            }

            // Set Lat & Long.
            if (latitude != 0.0 || longitude != 0.0)
            {
                double newLatitude = latitude;
                double newLongitude = longitude;

                ICoordinateReferenceSystemDisplayObject ipCrs;
                bool hasDefinedIpCrs = this.GetCrs(ipWellLocation.GeographicDatumId, out ipCrs);
                // Values are converted only when both datums are known and differ. Otherwise they
                // are copied unchanged, with a warning below when either datum is unknown.
                if (hasDefinedIpCrs && hasDefinedGeodatum && kingdomCrsBaseGeodatum.Id != ipCrs.Id)
                {
                    var convertResult = coordinateConversionService.ConvertValue(longitude, latitude, ipCrs, kingdomCrsBaseGeodatum);
                    if (convertResult.Success)
                    {
                        newLatitude = convertResult.Y;
                        newLongitude = convertResult.X;
                    }
                    else
                    {
                        wellMatch.WarningMessages.Add("Failed to convert lat/long to Kingdom Geodatum.");
                    }
                }

                well.Latitude = newLatitude;
                well.Longitude = newLongitude;

                if (!hasDefinedIpCrs)
                {
                    wellMatch.WarningMessages.Add("Well Geodatum is undefined, lat/long exported without conversion.");
                }
                else if (!hasDefinedGeodatum)
                {
                    wellMatch.WarningMessages.Add("Kingdom Geodatum is unrecognised, lat/long exported without conversion.");
                }
            }

            // Set X/Y
            if (x != 0.0 || y != 0.0)
            {
                double newX = x;
                double newY = y;

                ICoordinateReferenceSystemDisplayObject ipCrs;
                bool hasDefinedIpCrs = this.GetCrs(ipWellLocation.GridDatumId, out ipCrs);
                // The same rule applies to X/Y: conversion happens only between two defined and
                // different systems.
                if (hasDefinedIpCrs && hasDefinedCrs && ipCrs.Id != kingdomCrs.Id)
                {
                    var convertResult = coordinateConversionService.ConvertValue(x, y, ipCrs, kingdomCrs);
                    if (convertResult.Success)
                    {
                        newX = convertResult.X;
                        newY = convertResult.Y;
                    }
                    else
                    {
                        wellMatch.WarningMessages.Add("Failed to convert X/Y to Kingdom Grid System.");
                    }
                }

                // This is the inverse of the import scaling, applied after any CRS conversion.
                // Example: 304.8006096 m becomes 1000 ftUS.
                if (kingdomProject.MapUnit == DistanceUnit.Feet)
                {
                    newX /= UsSurveyFeetToMetres;
                    newY /= UsSurveyFeetToMetres;
                }

                well.SurfaceLocX = newX;
                well.SurfaceLocY = newY;

                if (!hasDefinedIpCrs)
                {
                    wellMatch.WarningMessages.Add("Well Grid System is undefined, surface X/Y exported without conversion.");
                }
                else if (!hasDefinedCrs)
                {
                    wellMatch.WarningMessages.Add("Kingdom Coordinate System is unrecognised, surface X/Y exported without conversion.");
                }
            }

            return true;
        }

        /// <summary>
        /// crs can be non-null even when this returns false, for example when its datum is
        /// undefined.
        /// </summary>
        private bool GetCrs(string crsCode, out ICoordinateReferenceSystemDisplayObject crs)
        {
            crs = coordinateConversionService.ObtainCoordinateReferenceSystemDisplayObject(crsCode);
            return crs != null && !coordinateConversionService.IsDatumUndefined(crs);
        }

        internal bool ExportWellElevations(KingdomWellMatch wellMatch, IWell ipWell, Well kingdomWell)
        {
            // When the elevations are locked, nothing is written, not even the reference type.
            if (kingdomWell.ElevationLock)
            {
                wellMatch.WarningMessages.Add("Kingdom well elevations are locked.");
                return false;
            }

            // Unit conversion from IP unit to Kingdom unit, which is the project DistanceUnit.
            var unitConversion = 1.0;
            // This needs a default depth curve. Without one, this line throws, and
            // ExportWellHeaders records that as the well's error.
            if (!ipWell.DefaultCurveSet.DepthCurve.Units.Equals(this.ProjectUnits, StringComparison.OrdinalIgnoreCase))
            {
                var units = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
                var feet = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);

                Unit fromUnit = ipWell.DefaultCurveSet.DepthCurve.Units.StartsWith("F", StringComparison.OrdinalIgnoreCase) ? feet : units;
                Unit toUnit = this.KingdomProject.VerticalUnit == DistanceUnit.Meters ? units : feet;

                unitConversion = fromUnit.ToUnit(toUnit, 1);
            }

            // NaN means unset on the IP side, so the existing Kingdom value is kept.
            if (!double.IsNaN(ipWell.KellyBushingElevation))
            {
                kingdomWell.KBElevation = ipWell.KellyBushingElevation * unitConversion;
            }

            if (!double.IsNaN(ipWell.DrillFloorElevation))
            {
                kingdomWell.DFElevation = ipWell.DrillFloorElevation * unitConversion;
            }

            if (!double.IsNaN(ipWell.GroundLevelElevation))
            {
                kingdomWell.SurfaceElevation = ipWell.GroundLevelElevation * unitConversion;
            }

            // We have to select one elevation to use as a reference elevation: Choose the logging measured from datum elevation.
            double? referenceElevation = null;
            switch (ipWell.LogDepthDatum)
            {
                case LogDepthDatum.KellyBushingElevation:
                    kingdomWell.ElevationReference = ElevationReferenceType.ElevationReferenceKB;
                    // The reference elevation stays in IP units, the same units as the sum it is
                    // compared with below.
                    referenceElevation = ipWell.KellyBushingElevation;
                    break;

                case LogDepthDatum.DrillFloorElevation:
                    kingdomWell.ElevationReference = ElevationReferenceType.ElevationReferenceDF;
                    referenceElevation = ipWell.DrillFloorElevation;
                    break;

                case LogDepthDatum.RotaryTableElevation:
                    kingdomWell.ElevationReference = ElevationReferenceType.ElevationReferenceNotSet;
                    wellMatch.WarningMessages.Add("IP elevation reference 'RT' is not available in Kingdom");
                    wellMatch.WarningMessages.Add("Kingdom well 'Elevation Reference' has been set to 'Undefined'.");
                    break;

                default:
                    kingdomWell.ElevationReference = ElevationReferenceType.ElevationReferenceNotSet;
                    break;
            }

            // Nominal reference elevation should derive from logging measured from datum.
            double testReferenceElevation = (ipWell.ElevationAbovePermanentDatum + ipWell.PermanentDatumElevation);
            if (referenceElevation != null && Math.Abs(referenceElevation.Value - testReferenceElevation) > 0.1)
            {
                wellMatch.WarningMessages.Add("IP Permanent Datum elevations are inconsistent.");
                wellMatch.WarningMessages.Add("Please check the IP well header settings and the exported values.");
            }

            return true;
        }

        /// <summary>
        /// Matches the IP curves to Kingdom curves.
        /// </summary>
        /// <param name="curves">The curves.</param>
        /// <param name="kingdomBoreholeId">The kingdom well.</param>
        /// <returns>A list of <see cref="KingdomCurveMatch" />s containing the IP and Kingdom Curves and matching information (if they exist).</returns>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public IEnumerable<KingdomCurveMatch> MatchIpCurvesToKingdomCurves(IEnumerable<ICurve> curves, int kingdomBoreholeId)
        {
            // The check is deferred until enumeration, because this method is an iterator.
            ValidateLoggedOnDatabase();
            var logHeaders = GetCurveHeaders(kingdomBoreholeId).ToList();
            foreach (var curve in curves)
            {
                // Ignore any string curves, and curves whose LogReadings are array log readings.
                if (curve.CurveDataType == CurveDataType.Single && curve.LogReadings.ArrayLogReadings == null)
                {
                    // Look for curves with the same name.
                    var logHeader = logHeaders.FirstOrDefault(l => l.Name.Equals(curve.DisplayName, StringComparison.OrdinalIgnoreCase));

                    if (logHeader == null)
                    {
                        // Look for curves that match if we restored the IP version of the names.
                        logHeader = logHeaders.FirstOrDefault(l => curve.DisplayName.Equals(KingdomCurveNameConverter.GetIpName(l.Name), StringComparison.OrdinalIgnoreCase));
                    }
                    
                    if (logHeader != null)
                    {
                        logHeaders.Remove(logHeader);                        
                    }

                    yield return new KingdomCurveMatch(logHeader, curve);
                }
            }
        }

        /// <summary>
        /// Creates Kingdom curve entities ready for export from IP.
        /// </summary>
        /// <param name="destinationBorehole">The destination kingdom well.</param>
        /// <param name="curvesToCreate">The kingdom curve matches to create.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to creating each well.</param>
        /// <exception cref="KingdomException">Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void CreateKingdomCurvesForIpCurves(Borehole destinationBorehole, IEnumerable<KingdomCurveMatch> curvesToCreate, Func<KingdomCurveMatch, bool> currentlyProcessingHandler = null)
        {
            ValidateLoggedOnDatabase();

            // The same parallel rule applies: the handler may be called from several threads, and
            // false skips only the current match. Nothing is written to Kingdom here; the LogData
            // built for each match is saved later by ExportIpCurves.
            Parallel.ForEach(curvesToCreate, match =>
            {
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(match) == false)
                {
                    return;
                }

                var populator = new KingdomEntityPopulator();

                var logCurveName = populator.Populate<LogCurveName>(match.KingdomLogName, (o, v) => o.Name = v);
                match.LogData = new LogData(CRUDOption.Create)
                {
                    BoreholeId = destinationBorehole.Id,
                    LogCurveName = logCurveName,
                    StartDepth = match.IpCurve.TopDepth
                };

                if (match.IpCurve.CurveSet.IsIrregular)
                {
                    // To make the step readable, use units of 0.5 feet or 0.1524 metres.
                    match.LogData.DepthSampleRate = match.IpCurve.Units.StartsWith("F", StringComparison.OrdinalIgnoreCase) ?
                        DefaultDepthStepFeet : DefaultDepthStepMetres;
                }
                else
                {
                    match.LogData.DepthSampleRate = match.IpCurve.CurveSet.Spacing;
                }

                match.LogData.Unit = populator.Populate<Callemex.Entities.Unit>(match.IpCurve.Units, (o, v) => o.Name = v);
            });
        }

        /// <summary>
        /// Exports the curves from IP logs to Kingdom logs.
        /// </summary>
        /// <param name="queries">The curve queries.</param>
        /// <param name="curveMatches">The curve matches.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to exporting each curve.</param>
        /// <exception cref="KingdomException">
        /// Not connected to a Kingdom database.
        /// or
        /// Not logged on to a Kingdom database.
        /// </exception>
        public void ExportIpCurves(ICurveHeaderQueries queries, IReadOnlyList<KingdomCurveMatch> curveMatches, Func<KingdomCurveMatch, bool> currentlyProcessingHandler = null)
        {
            ValidateLoggedOnDatabase();

            // The iterations run concurrently, so the handler can be called from several threads
            // at once. Returning false skips only the current curve; it does not stop the export
            // the way the sequential loops in this class do.
            Parallel.ForEach(curveMatches, match =>
            {
                if (currentlyProcessingHandler != null && currentlyProcessingHandler(match) == false)
                {
                    return;
                }

                // Irregular curves are not supported in Kingdom, so ignore them.
                if (match.IpCurve.CurveSet.IsIrregular)
                {
                    match.Result = false;
                    match.ErrorMessage = "Unable to export irregular curves to Kingdom";
                    return;
                }

                if (match.LogData == null)
                {
                    // A LogData built by CreateKingdomCurvesForIpCurves is reused; otherwise it is
                    // fetched by the existing Kingdom header id.
                    match.LogData = queries.GetLogData(match.KingdomLogHeader.Id);
                }

                if (match.LogData == null)
                {
                    match.Result = false;
                    match.ErrorMessage = "Curve does not exist in database";
                    return;
                }

                var readings = match.IpCurve.LogReadings;
                // The units are trimmed so that padding alone does not trigger a conversion.
                var curveUnits = match.IpCurve.CurveSet.DepthCurve.Units.Trim();
                var step = match.IpCurve.CurveSet.Spacing;

                // The IP depths are always in metres, except we convert any depth curves when importing.
                // It should be safe to convert to and from units without DepthCurve, because they must have one.
                if (!curveUnits.Equals(this.ProjectUnits, StringComparison.OrdinalIgnoreCase))
                {
                    // The Kingdom project has a defined DistanceUnit which is a value [Feet = 0, Metres = 1]. 
                    // Get the units for # Units: Metres and Feet - see FENVITEC.IP.Units.UnitCatalogue and FENVITEC.IP.Units.Unit for Get and To Unit methods.
                    var fromUnit = curveUnits.StartsWith("F", StringComparison.OrdinalIgnoreCase) ? UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet) : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres);
                    var toUnit = this.KingdomProject.VerticalUnit == DistanceUnit.Meters ? UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Metres) : UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Feet);

                    // Readings are wrapped so their depths convert as they are read. The step is
                    // converted separately, because SetLogDataValues takes both.
                    readings = new DepthConverterLogReadings(readings, fromUnit, toUnit);
                    step = fromUnit.ToUnit(toUnit, step);
                }

                LogDataPopulation.SetLogDataValues(match.LogData, readings, step);

                lock (saveLogDataLock)
                {
                    queries.SaveLogData(match.LogData, match.KingdomLogName, match.IpCurve.Units, null);
                }

                match.Result = true;
                match.ErrorMessage = null;
            });
        }

        private static double? StringToNullableDouble(string value)
        {
            double result;
            
            // The value is parsed in the current culture, so "1,5" reads as 1.5 where the comma is
            // the decimal separator. Unparsable text gives null.
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }

            return null;
        }

        private static void EnlargeWellDepthCurve(IWell well, double topDepth, double bottomDepth)
        {
            EnlargeCurveSetDepth(well.DefaultCurveSet, topDepth, bottomDepth);
        }

        private static void EnlargeCurveSetDepth(ICurveSet curveSet, double topDepth, double bottomDepth)
        {
            // -999 marks an unset depth; a curve set with either end unset is never resized.
            if (curveSet.DepthCurve.TopDepth == -999.0 || curveSet.DepthCurve.BottomDepth == -999.0)
            {
                return;
            }

            var depthCurve = curveSet.DepthCurve;
            var newTopDepth = Math.Min(topDepth, depthCurve.TopDepth);
            var newBottomDepth = Math.Max(bottomDepth, depthCurve.BottomDepth);

            if (depthCurve.TopDepth != newTopDepth || depthCurve.BottomDepth != newBottomDepth)
            {
                // The step is derived from the existing curve. Example: 1000 to 1100 with 201
                // values gives 100 / 200 = 0.5.
                var step = (depthCurve.BottomDepth - depthCurve.TopDepth) / (depthCurve.NumberOfValues - 1);

                if (!curveSet.IsIrregular)
                {
                    // The new range is snapped outward to whole multiples of the step. Example:
                    // step 0.5 and range 1000.3–1100.2 become 1000.0–1100.5.
                    newTopDepth = Math.Floor(newTopDepth / step) * step;
                    newBottomDepth = Math.Ceiling(newBottomDepth / step) * step;
                }

                // ChangeDepths is serialized on a static lock shared by every instance and thread.
                lock (changeDepthsLock)
                {
                    // Irregular sets are passed a step of 0, since they have no single spacing.
                    curveSet.ChangeDepths(newTopDepth, newBottomDepth, curveSet.IsIrregular ? 0.0 : step);
                }
            }
        }

        private static void CreateDepthsForCurve(ICurveSet curveSet, ICollection<double> depths)
        {
            // This needs at least one depth, because Min and Max throw InvalidOperationException
            // on an empty collection. The well's default curve set is widened before this set, so
            // both cover the new range.
            var minDepth = depths.Min();
            var maxDepth = depths.Max();
            EnlargeWellDepthCurve(curveSet.Well, minDepth, maxDepth);

            EnlargeCurveSetDepth(curveSet, minDepth, maxDepth);

            // A regular set is fully defined by its range; only irregular sets need each depth
            // added.
            if (!curveSet.IsIrregular)
            {
                return;
            }

            // Set the irregular curve data steps. Since certain curves might not have depths wanted/needed for export,
            // New depth values are applied to each curve.
            foreach (var depth in depths)
            {
                // depths is a HashSet, so each exact depth value is added once.
                string error = null;
                curveSet.AddIrregularDepth(depth, 0.000001, ref error);
            }
        }

        /// <summary>
        /// Finds or creates the selected Kingdom formation top set names and pick set names for each match.
        /// </summary>
        /// <param name="wellMatches">The well matches.</param>
        /// <param name="formationTopsToImport">The formation tops to import.</param>
        /// <param name="pickSetName">Name of the pick set to use in IP.</param>
        /// <param name="wellLoader">A function to load the specified well</param>
        /// <returns>
        /// Modified list of <see cref="KingdomPickSetMatch" />s containing the IP pick set information.
        /// </returns>
        public IEnumerable<KingdomPickSetMatch> FindOrCreateIpPickSets(IReadOnlyList<KingdomWellMatch> wellMatches, IEnumerable<FormationTopHeader> formationTopsToImport, string pickSetName, Func<KingdomWellMatch, bool> wellLoader)
        {
            // One match is produced per distinct borehole across all tops. Boreholes with no well
            // match are skipped silently, and wells are loaded only as the caller enumerates.
            var boreholeIds = new HashSet<int>(formationTopsToImport.SelectMany(f => f.BoreholeIds));

            foreach (var id in boreholeIds)
            {
                var wellMatch = wellMatches.FirstOrDefault(wm => wm.KingdomBoreholeId == id);
                if (wellMatch == null)
                {
                    continue;
                }

                var match = new KingdomPickSetMatch(id, null);

                if (wellMatch.IpWell == null)
                {
                    // Ensure well has been loaded.
                    try
                    {
                        // A false return or an exception yields a match with an error and no pick
                        // set.
                        if (!wellLoader(wellMatch))
                        {
                            match.Result = false;
                            match.ErrorMessage = string.Format("Unable to load IP well '{0}'", wellMatch.IpWellName);

                        }
                    }
                    catch (Exception ex)
                    {
                        match.Result = false;
                        match.ErrorMessage = string.Format("Unable to load IP well '{0}': {1}", wellMatch.IpWellName, ex.Message);
                    }

                    if (match.ErrorMessage != null)
                    {
                        yield return match;
                        continue;
                    }
                }

                // Find or create the ip pick set.                
                match.PickSet = wellMatch.IpWell.ZoneSetManager.FindZoneSet(pickSetName, ZoneSet.PickSet);
                if (match.PickSet == null)
                {
                    match.PickSet = wellMatch.IpWell.ZoneSetManager.CreateZoneSet(pickSetName, ZoneSet.PickSet);
                    if (match.PickSet == null)
                    {
                        match.Result = false;
                        match.ErrorMessage = string.Format("Unable to create pick set '{0}' in IP well '{1}'", pickSetName, wellMatch.IpWellName);
                        yield return match;
                        continue;
                    }
                }

                yield return match;
            }
        }

        /// <summary>
        /// Imports the formation tops from Kingdom wells to IP Picks.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="formationTopsToImport">The formation tops to import.</param>
        /// <param name="targetPickSets">The target pick sets.</param>     
        /// <param name="aliasMode">Determines if aliases consolidate picks when importing.</param>
        /// <param name="stratColumnName">Name of the strat column.</param>
        public void ImportFormationTops(IDatabase ipDatabase, IReadOnlyList<FormationTopHeader> formationTopsToImport, IReadOnlyList<KingdomPickSetMatch> targetPickSets, FormationTopAliasMode aliasMode, string stratColumnName)
        {
            ImportFormationTops(ipDatabase, formationTopsToImport, targetPickSets, aliasMode, stratColumnName, null);
        }

        /// <summary>
        /// Imports the formation tops from Kingdom wells to IP Picks.
        /// </summary>
        /// <param name="ipDatabase">The IP database.</param>
        /// <param name="formationTopsToImport">The formation tops to import.</param>
        /// <param name="targetPickSets">The target pick sets.</param>        
        /// <param name="aliasMode">Determines if aliases consolidate picks when importing.</param>
        /// <param name="stratColumnName">Name of the strat column.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to exporting each formation, the second argument is the number of picks exported.</param>
        public void ImportFormationTops(IDatabase ipDatabase, IReadOnlyList<FormationTopHeader> formationTopsToImport, IReadOnlyList<KingdomPickSetMatch> targetPickSets, FormationTopAliasMode aliasMode, string stratColumnName, Func<KingdomPickSetMatch, int, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            var boreholes = wellQueriesFactory.CreateForBoreholes(kingdomProject, boreholeCache, targetPickSets.Select(p => p.KingdomBoreholeId)).GetBoreholes(WellQueryExpansionLevel.ForGetWellInfo).ToList();
            using (var context = KingdomProject.GetKingdom())
            {
                IFormationTopsQuery queries = new FormationTopsQuery(null);

                // Only consider the formation tops that we're going to import
                var requestedTopIds = formationTopsToImport.Select(t => t.Id).Distinct().ToList();
                var requestedTops = queries.GetFormationTopNamesById(context, requestedTopIds).ToList();

                // These are the distinct boreholes across all selected tops.
                var boreholeIds = new HashSet<int>(formationTopsToImport.SelectMany(t => t.BoreholeIds));
                // Picks are read for the current author only.
                var picks = GetPicksFromWells(queries, context, boreholeIds, new []{ kingdomProject.CurrentAuthor.Id }, requestedTops, aliasMode, stratColumnName).ToList();

                foreach (var target in targetPickSets)
                {
                    var borehole = boreholes.FirstOrDefault(b => target.KingdomBoreholeId == b.Id);
                    var ipWell = target.IpWell;

                    if (borehole == null || borehole.Well == null || ipWell == null)
                    {
                        target.Result = false;
                        target.ErrorMessage = "No well found.";
                        continue;
                    }

                    // A target whose set is not a pick set gets an error and no picks.
                    if (target.PickSet.ZoneSetType != ZoneSet.PickSet)
                    {
                        target.Result = false;
                        target.ErrorMessage = "Target is not a pick set.";
                        continue;
                    }

                    var picksForWell = picks.Where(p => p.BoreholeId == borehole.Id).ToList();

                    foreach (var pick in picksForWell)
                    {
                        if (pick.Depth.HasValue)
                        {
                            // A pick is stored as a zone whose top and bottom are equal. Picks
                            // without a depth are skipped.
                            target.PickSet.AddZone(pick.Depth.Value, pick.Depth.Value, pick.FormationTopName.Name, false, ColourConverter.FromIndexedColor(pick.FormationTopName.Color));
                        }
                    }

                    target.Result = true;

                    // The handler runs after the well is done and receives its pick count.
                    // Returning false stops the remaining targets.
                    if (currentlyProcessingHandler != null && currentlyProcessingHandler(target, picksForWell.Count) == false)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Exports the formation tops from IP Picks to Kingdom formation tops.
        /// </summary>
        /// <param name="wellsToExport">The wells to export.</param>
        /// <param name="picksToExport">The formation tops (picks) to export.</param>
        /// <param name="exportErrors">List to add export errors to.</param>
        /// <param name="currentlyProcessingHandler">Handler that is invoked prior to exporting each well.</param>
        public void ExportPicks(IReadOnlyList<KingdomWellMatch> wellsToExport, MatchPicks picksToExport, List<string> exportErrors, Func<KingdomWellMatch, bool> currentlyProcessingHandler)
        {
            ValidateLoggedOnDatabase();

            if (!picksToExport.PickNames.Any())
            {
                return;
            }

            HashSet<string> validPickSets = null;
            if (picksToExport.PickSetNames != null)
            {
                // Pick set names match ignoring case. A null list allows every pick set.
                validPickSets = new HashSet<string>(picksToExport.PickSetNames, StringComparer.OrdinalIgnoreCase);
            }

            IFormationTopsQuery queries = new FormationTopsQuery(null);
            using (var context = kingdomProject.GetKingdom())
            {
                // Get all the formation top names for the current author.
                // If they don't exist then we must create one.
                var tops = queries.GetFormationTopNames(context, kingdomProject.CurrentAuthor.Id).ToList();

                // Wells that already carry an error are skipped.
                foreach (var wellMatch in wellsToExport.Where(w => w.ErrorMessage == null))
                {
                    try
                    {
                        var ipWell = wellMatch.IpWell;
                        if (ipWell == null)
                        {
                            exportErrors.Add(string.Format("Well '{0}': Unable to locate IP well.", wellMatch.IpWellName));
                            continue;
                        }

                        var boreholeId = wellMatch.KingdomBoreholeId;
                        Borehole borehole;
                        var picks = queries.GetFormationTopPicks(context, boreholeId, kingdomProject.CurrentAuthor.Id, out borehole).ToList();
                        if (borehole == null)
                        {
                            exportErrors.Add(string.Format("Well '{0}': Unable to locate Kingdom borehole.", wellMatch.IpWellName));
                            continue;
                        }

                        // Find and create any missing tops.
                        var newTops = new List<FormationTopName>();
                        var picksAndTopNames = new Dictionary<IZone, FormationTopName>();

                        foreach (var pickName in picksToExport.PickNames)
                        {
                            // The first pick set holding the name wins.
                            var zone = FindZoneInWell(ipWell, pickName, validPickSets);

                            if (zone == null)
                            {
                                continue; // Assuming here that well header with name wouldn't exist if this was called, as this is only for picks
                            }

                            if (zone.ZoneSet.ZoneSetType != ZoneSet.PickSet)
                            {
                                exportErrors.Add(string.Format("Well '{0}', pick '{1}': Cannot export zone, only picks can be exported.", wellMatch.IpWellName, pickName));
                                continue;
                            }                            

                            // Tops match by name ignoring case, within the current author. New
                            // tops are added to this list, so later wells reuse them instead of
                            // creating duplicates.
                            var top = tops.FirstOrDefault(n => n.OwningAuthorId == kingdomProject.CurrentAuthor.Id && n.Name.Equals(pickName, StringComparison.OrdinalIgnoreCase));
                            if (top == null)
                            {
                                top = new FormationTopName()
                                {
                                    Name = pickName,
                                    OwningAuthorId = kingdomProject.CurrentAuthor.Id,
                                    ColorIndex = ColourConverter.ToIndexedColor(zone.Color).Name
                                };
                                tops.Add(top);
                                newTops.Add(top);
                            }

                            // The dictionary is keyed by zone, so if two pick names find the same
                            // zone, the later name wins.
                            picksAndTopNames[zone] = top;
                        }

                        // Export any new tops.
                        if (newTops.Any())
                        {
                            // Using a new kingdom connection here as a precaution, in case depositing the created tops via the context of the well
                            // causes UWI corruption with Kingdom wells. Seems to work fine so far.
                            using (var ctx = kingdomProject.GetKingdom())
                            {
                                // New tops are saved before any pick is built, because each pick
                                // reads top.Id.
                                foreach (var top in newTops)
                                {
                                    ctx.AddObject(top);
                                }

                                ctx.SaveChanges();
                            }
                        }

                        var newPicks = new List<FormationTopPick>();

                        // Export the zones into kingdom picks.
                        foreach (var pairing in picksAndTopNames)
                        {
                            var zone = pairing.Key;
                            var top = pairing.Value;

                            // Each borehole gets one pick per top: an existing pick is moved to
                            // the zone's top depth, and a missing one is created.
                            var pick = picks.FirstOrDefault(t => t.FormationTopNameId == top.Id);

                            if (pick == null)
                            {
                                pick = new FormationTopPick(CRUDOption.Create)
                                {
                                    FormationTopNameId = top.Id,
                                    Depth = zone.TopDepth,
                                    BoreholeId = borehole.Id
                                };

                                borehole.FormationTopPicks.Add(pick);
                                picks.Add(pick);
                            }
                            else
                            {
                                pick.Depth = zone.TopDepth;
                            }

                            // Both created and updated picks are added to the save context below.
                            newPicks.Add(pick);
                        }

                        // Export any newly created formation top picks
                        if (newPicks.Any())
                        {
                            using (var ctx = kingdomProject.GetKingdom())
                            {
                                foreach (var pick in newPicks)
                                {
                                    ctx.AddObject(pick);
                                }

                                ctx.SaveChanges();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        exportErrors.Add(string.Format("Well '{0}': Error populating Kingdom formation tops: {1}", wellMatch.IpWellName, ex.Message));
                    }

                    // The handler runs after each well, including failed ones. Returning false
                    // stops the remaining wells.
                    if (currentlyProcessingHandler != null && currentlyProcessingHandler(wellMatch) == false)
                    {
                        return;
                    }
                }
            }
        }

        private IZone FindZoneInWell(IWell ipWell, string pickName, HashSet<string> validPickSets)
        {
            // Pick sets are searched in ZoneSets order and filtered by DisplayName.
            foreach (var zoneSet in ipWell.ZoneSets.Where(zs => zs.ZoneSetType == ZoneSet.PickSet))
            {
                if (validPickSets != null && !validPickSets.Contains(zoneSet.DisplayName))
                {
                    continue;
                }

                var zone = zoneSet.FindZone(pickName);
                if (zone != null)
                {
                    return zone;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the curve name before or after the ':' character, 
        /// </summary>
        /// <param name="name">The full curve name (e.g. "DEPT"/"GR:OH_MWD").</param>
        /// <param name="option">Indicates whether the user wants the section before or after the ':' character.</param>
        /// <returns>The section of the string, depending on the option.  Defaults to "Default" if there is no ':'</returns>
        public string SplitCurveName(string name, CurveNameSplitOption option)
        {
            // Only the first colon splits the name. Example: "GR:OH_MWD" gives "OH_MWD" as the
            // curve name and "GR" otherwise. "A:B:C" gives "B:C" and "A".
            var index = !string.IsNullOrWhiteSpace(name) ? name.IndexOf(':') : -1;
            if (option == CurveNameSplitOption.CurveName)
            {
                // A null name returns an empty string. A name without a colon, including one that
                // is only whitespace, is returned unchanged.
                return index == -1 ? (name ?? string.Empty) : name.Substring(index + 1);
            }

            return index == -1 ? "Default" : name.Substring(0, index);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases any unmanaged/native resources and optionally disposes any managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // There is no finalizer, so the false path has nothing to release.
                this.Disconnect();
            }
        }

        /// <summary>
        /// Pairs IP wells with every Kingdom borehole in the project. A UWI hit outranks a name
        /// hit, and each IP well ends up with at most one borehole.
        /// </summary>
        private class IpKingdomMapper
        {
            private Dictionary<string, IWellSummaryInformation> wellsByName = new Dictionary<string, IWellSummaryInformation>(StringComparer.OrdinalIgnoreCase);
            private Dictionary<string, IWellSummaryInformation> wellsByUwi = new Dictionary<string, IWellSummaryInformation>();
            private Dictionary<int, KingdomWellMatch> matchesById = new Dictionary<int, KingdomWellMatch>();

            public IpKingdomMapper(IEnumerable<IWellSummaryInformation> ipWells)
            {
                foreach (var well in ipWells)
                {
                    // A later IP well with the same name, UWI or WellNumber replaces the earlier
                    // one in these indexes. A null UWI throws here. Every IP well starts with
                    // borehole id -1, which means no Kingdom partner yet.
                    this.wellsByName[well.Name] = well;
                    this.wellsByUwi[well.UWI] = well;
                    this.matchesById[well.WellNumber] = new KingdomWellMatch(-1, null, well);
                }
            }

            public IEnumerable<KingdomWellMatch> Matches(IKingdom context, bool outerJoin)
            {
                var ipExcess = new List<KingdomWellMatch>();
                // This loads every borehole in the project with its Well expanded, so the cost
                // follows the project size, not the size of the IP list.
                var boreholes = context.Get<Borehole, ExpandedCallemexEntity<Borehole>>(
                    new Borehole(),
                    b => new ExpandedCallemexEntity<Borehole> { Entity = b, Expanded = new object[] { b.Well } },
                    b => true,
                    false);
                foreach (var expanded in boreholes)
                {
                    var borehole = expanded.Entity;
                    IWellSummaryInformation ipWell = null;
                    var matchesFound = false;

                    // The UWI dictionary uses the default comparer, so UWI lookup is
                    // case-sensitive, unlike name lookup. Name is tried only when the UWI is blank
                    // or unknown.
                    var uwi = !string.IsNullOrWhiteSpace(borehole.Uwi) && wellsByUwi.TryGetValue(borehole.Uwi, out ipWell);
                    var wellName = !uwi && borehole.Well != null && !string.IsNullOrWhiteSpace(borehole.Well.Name) && wellsByName.TryGetValue(borehole.Well.Name, out ipWell);

                    if ((uwi || wellName) && ipWell != null)
                    {
                        var match = this.matchesById[ipWell.WellNumber];

                        // If this is a sufficient uwi match, make sure it wasn't matched to a previous name in kingdom
                        // e.g. _35-4_ and _TEST WELL_ both have the same uwi.
                        if (uwi || match.KingdomBoreholeId == -1)
                        {
                            // A UWI hit replaces an earlier match, even one that was itself made
                            // by UWI. The displaced borehole id and name are kept as a
                            // Kingdom-only row in an outer join.
                            if (uwi && match.KingdomBoreholeId != -1)
                            {
                                if (outerJoin)
                                {
                                    ipExcess.Add(new KingdomWellMatch(match.KingdomBoreholeId, match.KingdomWellName, null) {KingdomBorehole = borehole});
                                }

                                match.KingdomBoreholeId = -1;
                            }

                            // Name hits fill only IP wells that are still unmatched. A name hit on
                            // an already matched well leaves matchesFound false, so that borehole
                            // appears as Kingdom-only in an outer join.
                            if (match.KingdomBoreholeId == -1)
                            {
                                match.KingdomBorehole = borehole;
                                match.KingdomBoreholeId = borehole.Id;
                                match.KingdomWellName = KingdomWellNaming.BuildWellNameWithUwi(borehole);
                                matchesFound = true;
                            }
                        }
                    }

                    // Outer join includes wells without correspondent partners.
                    if (outerJoin && !matchesFound)
                    {
                        ipExcess.Add(new KingdomWellMatch(borehole.Id, KingdomWellNaming.BuildWellNameWithUwi(borehole), null) {KingdomBorehole = borehole});
                    }
                }

                // Without an outer join, every IP well is returned, including those still at -1.
                // With it, the Kingdom-only rows follow the IP rows.
                return !outerJoin ? matchesById.Values : matchesById.Values.Concat(ipExcess);
            }
        }
    }
}

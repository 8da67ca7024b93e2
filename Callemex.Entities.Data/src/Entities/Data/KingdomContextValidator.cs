/*
 * Runs save-time checks on Kingdom entities and sends failures either to the shared
 * ValidationErrorHandler or out as exceptions for the caller to catch. The index and overlap
 * checks call ValidationErrorHandler directly, so it must be assigned before they run; reporting
 * through it lets one pass list every bad record. The overlap checks merge the tracked context
 * entries with database rows for the same name or attribute and borehole, sort them by start
 * depth, and pass them to a CheckListIntervalNotOverlap overload that tests only the caller's
 * records against their neighbours. The raster log calibration, well symbol and fault cut pick
 * checks compare one record with its siblings or its stored copy, and throw on the first problem.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.IO;
    using Callemex.Data.Objects;
    using Callemex.Entities.Data.Interfaces;
    using Callemex.Entities.Data.Properties;

    internal static partial class KingdomContextValidator
    {
        internal const string AuthoredNameGuid = "{70A00054-1D5F-11D1-8BD2-006008A4FABF}";
        internal const string BaseManagerObjectGuid = "{70A00004-1D5F-11D1-8BD2-006008A4FABF}";
        internal const string GeobodyGuid = "{B21D9029-5BC0-4D4C-BEAB-3E3B26697CD3}";

        internal static string [] ValidParentIids;

        /// <summary>
        /// Shared by every reporting check in this class. Each call receives the failing entity and
        /// an exception describing the problem, and the checks keep going after it returns.
        /// </summary>
        internal static Action<CallemexEntity, Exception> ValidationErrorHandler;

        internal static IBulkSaveInternal BulkSave;

        /// <summary>
        /// A ready-made handler that ignores both its arguments and replaces them with one fixed
        /// message.
        /// </summary>
        internal static readonly Action<CallemexEntity, Exception> DefaultErrorHandler = (entity, exception) =>
                                                                                        {
                                                                                            // When a debugger is attached, the handler asserts
                                                                                            // and returns instead of throwing. Debug.Fail only
                                                                                            // takes effect in DEBUG builds, so in other builds
                                                                                            // this branch does nothing and validation simply
                                                                                            // continues.
                                                                                            if (
                                                                                                System.Diagnostics
                                                                                                    .Debugger.IsAttached)
                                                                                            {
                                                                                                System.Diagnostics
                                                                                                    .Debug.Fail(
                                                                                                        "There is a val" +
                                                                                                        "idation prob" +
                                                                                                        "lem with the" +
                                                                                                        " par" +
                                                                                                        "ameters p" +
                                                                                                        "rovided. It " +
                                                                                                        "would mean t" +
                                                                                                        "hat the conn" +
                                                                                                        "ection canno" +
                                                                                                        "t be created" +
                                                                                                        ".");
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Without a debugger, the first reported problem
                                                                                                // throws KingdomParameterException, which ends the
                                                                                                // validation pass at that entity.
                                                                                                throw
                                                                                                    new DataValidation
                                                                                                        .KingdomParameterException(
                                                                                                            "There is" +
                                                                                                            " a validat" +
                                                                                                            "ion proble" +
                                                                                                            "m with the" +
                                                                                                            " paramete" +
                                                                                                            "rs provide" +
                                                                                                            "d. It would" +
                                                                                                            " me" +
                                                                                                            "an that th" +
                                                                                                            "is connecti" +
                                                                                                            "on can" +
                                                                                                            "not be crea" +
                                                                                                            "ted.");
                                                                                            }
                                                                                        };

        /// <summary>
        /// Verifies in the database if some user has set the wellsymbol lock.
        /// This case happens when the attributes and the wellsymbol entity is loaded on the context, but the user setting the wellsymbol lock updates directly into the database
        /// without updating the context. So then the borehole entity is loaded from the database without tracking.
        /// </summary>
        private static void CheckIfBoreholeBeingLockedDuringTheProcess(KingdomContextWrapped context, Borehole boreholeInContext)
        {
            // Reads the borehole again with AsNoTracking, so the row reflects what is stored now
            // rather than the copy held in the context, and the tracked entity is left untouched.
            var wellSymbolFromDb =
                context.PocoContext.BoreholeSet.AsNoTracking().Where(b => b.Id == boreholeInContext.Id).FirstOrDefault().
                    NotNull(
                        b =>
                        new Borehole(b));

            // The wellsymbol lock is changed during the process
            if (wellSymbolFromDb != null && IsWellSymbolLockedDuringTheProcess(boreholeInContext, wellSymbolFromDb))
            {
                // Thrown rather than reported, so the save stops when another writer has locked
                // the well symbol that this context is still changing.
                throw new InvalidOperationException(Resources.WellSymbolBeenLocked);
            }
        }

        /// <summary>
        /// All three conditions must hold: the stored row is locked, this context did not change
        /// the lock flag itself, and this context did change the well symbol.
        /// </summary>
        internal static bool IsWellSymbolLockedDuringTheProcess(Borehole boreholeInContext, Borehole boreholeLoadedFromDatabase)
        {
            // For example, if the database has WellSymbolLock true, the context's lock flag is
            // unchanged and its symbol was edited, the result is true. If the context changed the
            // lock itself, the result is false even when the symbol also changed.
            return boreholeLoadedFromDatabase.WellSymbolLock && !boreholeInContext.HasWellSymbolLockChanged && boreholeInContext.IsWellSymbolHasChanged();
        }

        /// <summary>
        /// Each TestVerifyDatabaseIntegrity overload forwards its argument to the
        /// VerifyDatabaseIntegrity overload chosen by that argument's static type. The IEnumerable
        /// overloads check a whole set in one call.
        /// </summary>
        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, CompletionTreatment entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalRuleGroup entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalTextValue entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<IntervalAttribute> entities)
        {
            VerifyDatabaseIntegrity(context, entities);
        }

        /// <summary>
        /// Works only on the given entities, with no database access, to find records that claim
        /// the same column slot.
        /// </summary>
        internal static void CheckDuplicatedIndexInContext(IEnumerable<IntervalAttribute> entities)
        {
            // Records are grouped by the pair of IntervalNameId and ColumnIndex among valid
            // entities. For example, three attributes with IntervalNameId 4 and ColumnIndex 2 form
            // one group of three.
            foreach (var item in entities
                    .Where(e => e.IsEntityValid)
                    .GroupBy(e => new { e.IntervalNameId, e.ColumnIndex }, m => m)
                    .Where(g => g.Count() > 1))
            {
                foreach (var entity in item)
                {
                    // Every member of a duplicate group is reported, not just the later ones, so
                    // all three records in that example get an error.
                    ValidationErrorHandler(entity,
                                           new DuplicatePrimaryKeyException(entity));

                }
            }
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalDateTimeValue entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalNumericValue entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Checks each CompositeLogAttributeId group separately, and within it each borehole,
        /// because intervals only have to stay apart when they share both.
        /// </summary>
        private static void CheckCompositeLogIntervalNotOverLap(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            // we group entities by composite log attribute
            foreach (var group in entities.GroupBy(a => new { a.CompositeLogAttributeId }, m => m))
            {
                // Deferred query: it is enumerated again by the database filter below and by the
                // per-borehole loop.
                var boreholeList = group.Select(b => b.BoreholeId).Distinct();
                // The ids of valid CompositeLogInterval entries the context already tracks.
                // Database rows with these ids are skipped so the in-memory version, which may
                // carry edits, is the one that gets compared.
                var userEntityIdInContext = context.SdkContext.GetObjectStateEntries<CompositeLogInterval>().Where(e => e.IsEntityValid).Select(p => p.Id).ToList();
                // we load all intervals for the composite log attribute from the database
                foreach (var c in context.PocoContext.CompositeLogIntervalSet.Where( a => a.CompositeLogAttributeId == group.Key.CompositeLogAttributeId && boreholeList.Contains(a.BoreholeId)))
                {
                    if (!userEntityIdInContext.Contains(c.Id))
                    {
                        var interval = new CompositeLogInterval(c);
                        // Attaching the stored rows through ApplyChanges is what makes them appear
                        // in the GetObjectStateEntries query below, so the user's intervals are
                        // checked against saved neighbours as well.
                        context.ApplyChanges(interval);
                    }
                }

                // Deleted entries are left out of the state filter, so an interval being removed
                // cannot block its neighbours.
                foreach (var boreholeId in boreholeList)
                {
                    // Gets added, modified and unchanged intervals in the Context.
                    var entriesInContext = context.GetObjectStateEntries(EntityState.Added | EntityState.Modified | EntityState.Unchanged)
                        .Select(e => e as CompositeLogInterval).Where(e => e.IsNotNull() && e.IsEntityValid)
                        .Where(e => e.BoreholeId == boreholeId && e.CompositeLogAttributeId == group.Key.CompositeLogAttributeId)
                        .OrderBy(e => e.StartDepth).ToList();

                    // Only the ids of the records passed in are flagged. Neighbours loaded from
                    // the database serve as references but are never reported.
                    CheckListIntervalNotOverlap(
                        entriesInContext,
                        group.Where(e => e.BoreholeId == boreholeId).Select(a => a.Id).ToList());
                }
            }
        }

        /// <summary>
        /// Expects the list sorted by StartDepth. Each user record is compared only with the
        /// intervals just before and just after it.
        /// </summary>
        private static void CheckListIntervalNotOverlap(IList<CompositeLogInterval> orderdList, IList<int> userEntityIdList)
        {
            var lenght = orderdList.Count;
            // With fewer than two intervals there is nothing to overlap.
            if (lenght < 2)
            {
                return;
            }

            for (int index = 0; index < lenght; index++)
            {
                // Records that are not in userEntityIdList are skipped as subjects, although they
                // still act as neighbours.
                if (userEntityIdList.Contains(orderdList[index].Id))
                {
                    //  The validation only occur on areas selected by user.
                    if (index > 0 && orderdList[index].StartDepth < orderdList[index - 1].EndDepth)
                    {
                        // The test is strict, so touching intervals pass. For example, [0,10]
                        // followed by [10,20] is accepted, but [0,10] followed by [8,15] reports
                        // the second interval.
                        ValidationErrorHandler(orderdList[index],
                                               new InvalidDataException(
                                                       string.Format(
                                                           CultureInfo.CurrentCulture,
                                                           Callemex.Entities.Properties.
                                                               Resources
                                                               .
                                                               CompositeLogIntervalCannotOverlappedOnIntervals
                                                               ,
                                                           new Object[0])));
                        // Moving on after a report keeps each record to at most one error, even
                        // when it overlaps on both sides.
                        continue;
                    }
                    // This catches the earlier record of a pair. In the [0,10] and [8,15] example,
                    // [0,10] is reported because 8 is less than 10.
                    if (index < lenght - 1 && orderdList[index + 1].StartDepth < orderdList[index].EndDepth)
                    {
                        ValidationErrorHandler(orderdList[index],
                                               new InvalidDataException(
                                                       string.Format(
                                                           CultureInfo.CurrentCulture,
                                                           Callemex.Entities.Properties.
                                                               Resources
                                                               .
                                                               CompositeLogIntervalCannotOverlappedOnIntervals
                                                               ,
                                                           new Object[0])));
                    }
                }
            }
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IntervalTimeValue entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// Same per-name, per-borehole shape as the composite log check. Here the stored rows are
        /// read into a list once per name group instead of being attached to the context.
        /// </summary>
        private static void CheckPickedIntervalNotOverLap(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
        {
            // we group entities by pickname
            foreach (var group in entities.GroupBy(a => new { a.PickedIntervalNameId }, m => m))
            {
                // The database query below uses it as an IN filter, and the loop reuses it.
                var boreholeList = group.Select(b => b.BoreholeId).Distinct();
                // we load all pickinterval for pickname from the database
                var entitiesInDb =
                context.PocoContext.PickedIntervalSet.Where(a => a.PickedIntervalNameId == group.Key.PickedIntervalNameId && boreholeList.Contains(a.BoreholeId)).ToList();

                foreach (var boreholeId in boreholeList)
                {
                    // Gets added, deleted, modified and unchanged intervals in the Context.
                    var entriesInContext = context.GetObjectStateEntries(
                                                EntityState.Added | EntityState.Deleted | EntityState.Modified | EntityState.Unchanged)
                                            .Select(e => e as PickedInterval).Where(e => e.IsNotNull() && e.IsEntityValid)
                                            .Where(e => e.BoreholeId == boreholeId && e.PickedIntervalNameId == group.Key.PickedIntervalNameId).ToList();

                    // Splits the tracked entries into those being deleted (true) and all others
                    // (false). Only the false bucket takes part in the comparison.
                    var entriesGroupedByDeletedOnes =
                        entriesInContext.GroupBy(b => b.ChangeTracker.State == ObjectState.Deleted)
                                        .ToDictionary(g => g.Key, g => g.ToList());

                    // Includes the ids of deleted entries too. Their stored copies are then
                    // excluded from the union below, so a pick being removed disappears from both
                    // sources.
                    var userEntityIdInContext = entriesInContext.Select(c => c.Id).ToList();

                    // The comparison list holds live context entries plus database rows for this
                    // borehole that the context does not track, ordered by StartDepth for the
                    // neighbour scan.
                    entriesInContext =
                                    entriesGroupedByDeletedOnes[false].Union(from b in entitiesInDb where !userEntityIdInContext.Contains(b.Id) && b.BoreholeId == boreholeId
                                                                    select
                                                                        b.GetOrCreateEntity<PickedInterval>()
                                    ).OrderBy(b => b.StartDepth).ToList();

                    // As with composite logs, only the records passed in can be reported.
                    CheckListIntervalNotOverlap(entriesInContext,
                                                        group.Where(e => e.BoreholeId == boreholeId).Select(a => a.Id).ToList()
                                            );
                }
            }
        }

        private static void CheckListIntervalNotOverlap(IList<PickedInterval> orderdList, IList<int> userEntityIdList)
        {
            var lenght = orderdList.Count;
            if (lenght < 2)
            {
                return;
            }

            // Intervals must be separated by at least this gap, so it works as a minimum spacing
            // rather than an overlap test.
            const double errorMarginInMeters = 0.005;
            for (int index = 0; index < lenght; index++)
            {
                if (userEntityIdList.Contains(orderdList[index].Id))
                {
                    double? shiftInMeterBetween = null;
                    //  The validation only occur on areas selected by user.
                    if (index > 0 &&
                        (shiftInMeterBetween =
                            (
                                orderdList[index].StartDepth - orderdList[index - 1].EndDepth))
                            < errorMarginInMeters)
                    {
                        // For example, [0,10] then [10.003,20] leaves a gap of 0.003, which is
                        // below 0.005, so the later pick is reported. A gap of 0.01 passes, and a
                        // touching gap of 0 fails.
                        ValidationErrorHandler(orderdList[index],
                                               new InvalidDataException(
                                                       string.Format(
                                                           CultureInfo.CurrentCulture,
                                                           Callemex.Entities.Properties.
                                                               Resources.PickedIntervalCannotOverlappedOnIntervals,
                                                           new Object[0])));
                        // Skipping the next-neighbour test limits each pick to one error.
                        continue;
                    }

                    if (index < lenght - 1 &&
                        (shiftInMeterBetween =
                            (
                                orderdList[index + 1].StartDepth
                                -
                                orderdList[index].EndDepth))
                            < errorMarginInMeters
                        )
                    {
                        // Reports the earlier record when the gap to the following interval is
                        // below the margin.
                        ValidationErrorHandler(orderdList[index],
                                               new InvalidDataException(
                                                       string.Format(
                                                           CultureInfo.CurrentCulture,
                                                           Callemex.Entities.Properties.
                                                               Resources.PickedIntervalCannotOverlappedOnIntervals,
                                                           new Object[0])));
                    }
                }
            }
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionCumulativeTotal entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, LogCurveName entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionFlowHistory entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, ProductionVolumeCumulative entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, IEnumerable<RasterLogDepthCalibration> entities)
        {
            VerifyDatabaseIntegrity(context, entities);
        }

        /// <summary>
        /// Two calibrations in the same RasterLogSection clash when their DepthRegistration values
        /// differ by less than 0.005. For example, 100.000 and 100.004 clash, while 100.000 and
        /// 100.006 do not.
        /// </summary>
        private static void TestIfDuplicateDepthRegistrationValue(IEnumerable<RasterLogDepthCalibration> depthCalibrations, RasterLogDepthCalibration entity)
        {
            // The record itself is excluded by Id, so a calibration already in the list does not
            // match itself.
            var depthRegistrations = depthCalibrations.Select(r => r)
                .Where(r => r.Id != entity.Id && r.RasterLogSectionId == entity.RasterLogSectionId)
                .Select(r => r).Where(r => Math.Abs(r.DepthRegistration - entity.DepthRegistration) < 0.005);

            if (depthRegistrations.Any())
            {
                // Throws on the first match instead of reporting, and the message carries the
                // entity's depth.
                throw new InvalidDataException(String.Format(CultureInfo.CurrentUICulture, Callemex.Properties.Resources.DuplicateDepthRegistrationValue, entity.DepthRegistration));
            }
        }

        private static void TestIfDuplicateVerticalOffsetValue(IEnumerable<RasterLogDepthCalibration> depthCalibrations, RasterLogDepthCalibration entity)
        {
            // Unlike depth, VerticalOffset must differ exactly, with no tolerance.
            var existsDuplicateVerticalOffset = depthCalibrations
                .Any(r => r.Id != entity.Id && r.RasterLogSectionId == entity.RasterLogSectionId && r.VerticalOffset == entity.VerticalOffset);

            if (existsDuplicateVerticalOffset)
            {
                throw new InvalidDataException(String.Format(CultureInfo.CurrentUICulture, Callemex.Properties.Resources.DuplicateVerticalOffsetValue, entity.VerticalOffset));
            }
        }

        /// <summary>
        /// Requires the entity to keep the same rank among its section's vertical offsets as among
        /// its depths, so the two scales rise together.
        /// </summary>
        private static void TestThatVerticalOffsetAndDepthHaveSamePlacementOrder(IEnumerable<RasterLogDepthCalibration> depthCalibrations, RasterLogDepthCalibration entity)
        {
            var verticalOffsets = new List<Int32>();
            var depthRegistrations = new List<Double>();

            var thisDepthVerticalOffset = depthCalibrations.Where(r => r.Id != entity.Id && r.RasterLogSectionId == entity.RasterLogSectionId).ToList();

            foreach (var d in thisDepthVerticalOffset)
            {
                verticalOffsets.Add(d.VerticalOffset);
                depthRegistrations.Add(d.DepthRegistration);
            }

            // The entity is added after the sibling loop, which excluded it by Id, so it appears
            // only once in each list.
            verticalOffsets.Add(entity.VerticalOffset);
            depthRegistrations.Add(entity.DepthRegistration);
            // Each list is sorted on its own. Only ranks are compared, never the pairing between
            // the lists.
            verticalOffsets.Sort();
            depthRegistrations.Sort();

            // Example: siblings (10, 100) and (30, 300) with an entity of offset 20 and depth 350
            // give sorted offsets [10,20,30] with rank 1 and depths [100,300,350] with rank 2, so
            // this throws. IndexOf takes the first equal value, and that is why the duplicate
            // checks matter here.
            if (verticalOffsets.IndexOf(entity.VerticalOffset) != depthRegistrations.IndexOf(entity.DepthRegistration))
            {
                throw new InvalidDataException(String.Format(CultureInfo.CurrentUICulture, Callemex.Properties.Resources.DepthAndVerticalOffsetOutOfSequence, entity.DepthRegistration, entity.VerticalOffset));
            }
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, RasterLogFile entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, FaultCutPick entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

        /// <summary>
        /// A fault cut pick must carry the same OwningAuthorId as its FaultCutName.
        /// </summary>
        private static void ValidateOwningAuthorIdMatchWithFaultCutName(KingdomContextWrapped context, FaultCutPick entity)
        {
            // The loaded navigation is used when present. Otherwise only the owner column is
            // queried by FaultCutNameId, and First requires such a name to exist.
            var faultCutNameOwningAuthorId = entity.FaultCutName.IsNull()
                ? context.FaultCutNameSet.Where(e => e.Id == entity.FaultCutNameId).Select(e => e.OwningAuthorId).First()
                : entity.FaultCutName.OwningAuthorId;
            // A mismatch throws at once instead of being reported.
            if (faultCutNameOwningAuthorId != entity.OwningAuthorId)
            {
                throw new InvalidOperationException(Resources.FaultCutPickMustMatchFaultCutNameOwningAuthor);
            }
        }

        /// <summary>
        /// Collects every known depth for this borehole and fault cut name, sorts them, and rejects
        /// the set when ValidateDepths with 0.5 returns false.
        /// </summary>
        private static void CheckDuplicatedPickDepth(KingdomContextWrapped context, FaultCutPick entity)
        {
            // skip this check if pick is dry because there is not depth stored yet
            if (!entity.Depth.HasValue)
            {
                // A pick with no Depth cannot clash with anything.
                return;
            }

            // Added and modified picks for the same borehole and name, taken only from objects
            // whose runtime type name is exactly FaultCutPick. The list is built once and then
            // filtered in memory.
            var entitiesInContext =
                context.GetObjectStateEntries(EntityState.Added | EntityState.Modified).Where(
                        e => e.IsNotNull() && e.IsEntityValid && e.GetType().Name == "FaultCutPick").Select(
                        e => (FaultCutPick)e).ToList()
                       .Where(p => p.BoreholeId == entity.BoreholeId && p.FaultCutNameId == entity.FaultCutNameId).
                        Select(p => new { Id = p.Id, Depth = p.Depth });

            // Other picks for this borehole and name from FaultCutPickSet. The entity's own Id is
            // excluded so its stored copy is not counted.
            var pickIdInContext = context.FaultCutPickSet.Where(
                                        p =>
                                        p.BoreholeId == entity.BoreholeId &&
                                        p.FaultCutNameId == entity.FaultCutNameId && p.Id != entity.Id)
                                        .Select(p1 => p1);
            // Restricts the comparison to fault cut names with an AuthorId equal to the context's
            // current author.
            var pickNameIdInThisUserAuthor =
            context.FaultCutNameSet.Where(n => n.AuthorId == context.CurrentAuthorId).Select(n1 => n1);

            // The join keeps only picks whose name belongs to that author.
            var pickDepthList =
            pickIdInContext.Join(pickNameIdInThisUserAuthor, p => p.FaultCutNameId, n => n.Id,
                                                      (p1, n1) => p1);

            // Context depths come first. A context entry wins over its stored row, because stored
            // picks with a matching Id are skipped below.
            var tempList = entitiesInContext.Where(p => p.Depth.HasValue).Select(p => (double)p.Depth.Value).ToList();

            foreach (var pick in pickDepthList)
            {

                // Checking by Id keeps a pick that is both tracked and stored from being counted
                // twice.
                if (entitiesInContext.FirstOrDefault(p => p.Id == pick.Id).IsNull())
                {
                    if (pick.Depth.HasValue)
                    {
                        tempList.Add((double)pick.Depth.Value);
                    }
                }
            }

            // The entity's depth is added only when it is not already among the added or modified
            // entries, for example when it is unchanged.
            if (entitiesInContext.FirstOrDefault(p => p.Id == entity.Id).IsNull())
            {
                tempList.Add((double)entity.Depth.Value);
            }
            // ValidateDepths is given the list in ascending order.
            tempList.Sort();

            if (!tempList.ValidateDepths(0.5))
            {
                throw new InvalidDataException(string.Format(Callemex.Properties.Resources.DuplicatedPickDepth,
                                                              "FaultCutName",
                                                              entity.FaultCutNameId, entity.BoreholeId));
            }
        }

        internal static void TestVerifyDatabaseIntegrity(KingdomContextWrapped context, RasterLogSection entity)
        {
            VerifyDatabaseIntegrity(context, entity);
        }

    }
}

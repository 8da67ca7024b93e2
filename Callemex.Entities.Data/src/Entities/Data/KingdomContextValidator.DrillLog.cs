/*
 * Validates a batch of DrillLog entities. ValidateSet checks the parent Borehole, then natural-key
 * uniqueness, then runs the integrity check on each log, and every failure it catches goes to
 * ValidationErrorHandler. DrillLog has no reference-id checks. Its parent check uses the same
 * two-pass pattern as the casing and liner files.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Exceptions;

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillLog> entities)
        {
            // Unlike liners, logs have no ValidateReferenceId step.
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            foreach (DrillLog e in entities)
            {
                // A failure on one log is caught and reported against that log, and the remaining
                // logs are still checked.
                try
                {
                    VerifyDatabaseIntegrityAuto(context, e);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler.Invoke(e, ex);
                }
            }
        }
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillLog> entities)
        {
            ValidateParentBorehole(context, entities);
        }
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillLog> entities)
        {
            var entitiesFilteredForModified = entities.Where(e => e.IsEntityValid);

            // Logs without a Borehole object and with a BoreholeId of zero or less are reported
            // here without any database call, even in unit-test mode.
            foreach (DrillLog en in entitiesFilteredForModified.Where(
                e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && (e.BoreholeId <= 0)))
            {
                ValidationErrorHandler.Invoke(en, new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                    Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLog")));
            }

            if (!context.Context.UnitTestMode)
            {
                // Every valid, non-deleted log without a Borehole object goes to the lookup,
                // whatever its BoreholeId.
                IEnumerable<DrillLog> entitiesWithParents = entitiesFilteredForModified.Where(
                    e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }
        /// <summary>
        /// Example: logs with BoreholeId 4 and 8, with only 4 present in BoreholeSet, leave the log
        /// holding 8 flagged as missing its parent.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillLog> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);

                foreach (DrillLog en in entitiesWithParents)
                {
                    if (!dbIds.Contains(en.BoreholeId))
                    {
                        ValidationErrorHandler.Invoke(en,
                            new MissingParentException(string.Format(CultureInfo.CurrentUICulture,
                                Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLog")));
                    }
                }
            }
        }
    }
}

/*
 * Validation helpers for entities with a depth interval or a date range. The throwing checks raise
 * InvalidDataException with a culture-formatted resource message that names the entity's runtime
 * type. The overloads that take a handler pass the entity and that exception to the callback and
 * then return normally instead of throwing. Both null checks end by calling the throwing order
 * check, so one call reports both missing-value errors and ordering errors.
 */
using System;
using System.Globalization;
using System.IO;
using Callemex.Entities;
using Callemex.Properties;

namespace Callemex.Data.Objects
{
    public static class CallemexEntityExtension
    {
        /// <summary>
        /// Passes when at least one depth is set, so an interval such as start 5 with no end is
        /// accepted.
        /// </summary>
        internal static void ValidateStartAndEndDepthCannotBeBothNull(this ICallemexEntityWithStartEndDepth entity)
        {
            string typeName = entity.GetType().Name;
            // Uses Converter.IsCallemexNull rather than HasValue, so the sentinel that helper
            // treats as null counts as missing here too.
            if (Converter.IsCallemexNull(entity.StartDepth) && Converter.IsCallemexNull(entity.EndDepth))
            {
                 throw new InvalidDataException(
                    string.Format(CultureInfo.CurrentCulture, Resources.StartDepthEndDepthCannotBothBeNull, typeName));
            }

            ValidateStartDepthNotGreaterThanEndDepth(entity);
         }

        internal static void ValidateStartAndEndDepthNeitherCanBeNull(this ICallemexEntityWithStartEndDepth entity)
        {
            string typeName = entity.GetType().Name;
            // Fails when either depth is missing, so start 5 with no end throws here even though
            // the both-null check would pass it.
            if (Converter.IsCallemexNull(entity.StartDepth) || Converter.IsCallemexNull(entity.EndDepth))
            {
                throw new InvalidDataException(
                   string.Format(CultureInfo.CurrentCulture, Resources.StartDepthEndDepthCannotBeNull, typeName));
            }

            ValidateStartDepthNotGreaterThanEndDepth(entity);
        }

        internal static void ValidateStartDepthNotGreaterThanEndDepth(this ICallemexEntityWithStartEndDepth entity)
        {
            string typeName = entity.GetType().Name;
            // Skipped unless both depths have values; equal depths, such as 3 and 3, pass because
            // the test is strictly greater than.
            if (entity.StartDepth.HasValue && entity.EndDepth.HasValue)
            {
                if (entity.StartDepth.Value > entity.EndDepth.Value)
                {
                    throw new InvalidDataException(
                       string.Format(CultureInfo.CurrentCulture, Resources.StartDepthCannotGreaterThanEndDepth, typeName));
                }
            }
        }

        /// <summary>
        /// Applies the same rule as the throwing overload, but the error goes to the handler and
        /// execution continues after it returns.
        /// </summary>
        internal static void ValidateStartDepthNotGreaterThanEndDepth(this ICallemexEntityWithStartEndDepth entity,
            Action<CallemexEntity, Exception> ValidationErrorHandler)
        {
            string typeName = entity.GetType().Name;
            if (entity.StartDepth.HasValue && entity.EndDepth.HasValue)
            {
                if (entity.StartDepth.Value > entity.EndDepth.Value)
                {
                    // The cast throws InvalidCastException unless the entity derives from
                    // CallemexEntity.
                    ValidationErrorHandler((CallemexEntity)entity, new InvalidDataException(
                       string.Format(CultureInfo.CurrentCulture, Resources.StartDepthCannotGreaterThanEndDepth, typeName)));
                }
            }
        }

        internal static void ValidateEndDepthMustGreaterThanStartDepth(this ICallemexEntityWithStartEndDepth entity,
            string entityName)
        {
            // Fails when the gap is under 0.005, so start 10.000 with end 10.003 throws; an end
            // below the start gives a negative gap and also throws. The message uses entityName,
            // not the runtime type.
            if (entity.StartDepth.HasValue && entity.EndDepth.HasValue &&
                entity.EndDepth.Value - entity.StartDepth.Value < 0.005)
            {
                throw new InvalidDataException(
                    string.Format(CultureInfo.CurrentCulture, Resources.EndDepthMustGreaterThanStartDepth, entityName));
            }
        }

        internal static void ValidateStartAndEndDate(this ICallemexEntityWithNullableStartEndDate entity,
            Action<CallemexEntity, Exception> ValidationErrorHandler)
        {
            string typeName = entity.GetType().Name;
            // Compares only when both dates are set, so an open-ended range or equal dates pass; a
            // failure goes to the handler rather than being thrown.
            if (entity.StartDate.HasValue && entity.EndDate.HasValue)
            {
                if (entity.StartDate.Value > entity.EndDate.Value)
                {
                    ValidationErrorHandler((CallemexEntity)entity, new InvalidDataException(
                       string.Format(CultureInfo.CurrentCulture, Resources.StartDateCannotGreaterThanEndDate, typeName)));
                }
            }
        }
    }
}

/*
 * Runs the validation steps for a batch of DrillLostCirculation entities: the parent check, the
 * reference ids, natural-key uniqueness, and then an integrity check on each entity whose
 * exceptions are caught and reported against that entity.
 */
using System;
using System.Collections.Generic;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Exceptions;

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);
            // A failure for one entity does not end the loop; it is reported and the next entity
            // is checked.
            foreach (DrillLostCirculation e in entities)
            {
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
        /// <summary>
        /// Two reference ids are checked for this type, each selected and looked up on its own.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            ValidateReferenceFormationNameId(context, entities);
            ValidateReferenceFluidLostTypeId(context, entities);
        }
    }
}

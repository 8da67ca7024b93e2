/*
 * Validates pending drilling records before they are saved, with typed overloads of the same steps
 * for lost-circulation, mud-report, objective and show entities. For mud reports, objectives and
 * shows, ValidateSet checks the Borehole parent, then lookup-table ids, then natural-key
 * uniqueness, then runs VerifyDatabaseIntegrityAuto on each entity. Each id check narrows the set
 * to still-valid entities whose navigation object is absent but whose id is set. It gathers the
 * distinct ids, asks the database once which of them exist and reports the rest through
 * ValidationErrorHandler. Lookups go through the context's SharedNameBaseSet or BoreholeSet and
 * are skipped when the context runs in UnitTestMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.IO;
using Callemex.Exceptions;
using Callemex.Data;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Files;

namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// Checks FormationNameId on lost-circulation records only when it must be resolved by id:
        /// no FormationName object is attached, the id is positive, and the change tracker holds an
        /// original value for FormationNameId.
        /// </summary>
        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            // The filter is a deferred query, so the Any, Select and foreach in the existence
            // check each re-run it and see IsEntityValid as it stands at that moment.
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.FormationName.IsNull() && e.FormationNameId.IsNotNull() && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));
            // In UnitTestMode no database lookup happens, so an id that does not exist goes
            // unreported.
            if (context.Context.UnitTestMode == false) ValidateFormationNameExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Reads all needed ids in one call rather than one query per entity; an empty filtered set
        /// returns at once without touching the database.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            if (entities.Any())
            {
                // Distinct collapses repeats, e.g. ids 7, 7 and 12 become a request for 7 and 12.
                // Reading Value cannot throw here because the filter kept only non-null ids.
                var givenIds = entities.Select(e => e.FormationNameId.Value).Distinct();
                // The result holds those requested ids that the shared name set finds in the
                // database.
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    // Continuing the example, if the lookup returns only 7, both entities with 7
                    // pass and the one with 12 gets an InvalidDataException whose text comes from
                    // the ReferenceIdInvalid resource filled with the entity type and property
                    // name.
                    if (referenceIds.Contains(entity.FormationNameId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillLostCirculation", "FormationNameId")));
                }
            }
        }

        /// <summary>
        /// Same rule as the formation check, applied to FluidLostTypeId: only set, positive ids
        /// with no FluidLostType object attached and an original value in the change tracker are
        /// looked up.
        /// </summary>
        internal static void ValidateReferenceFluidLostTypeId(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.FluidLostType.IsNull() && e.FluidLostTypeId.IsNotNull() && e.FluidLostTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FluidLostTypeId"));
            if (context.Context.UnitTestMode == false) ValidateFluidLostTypeExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Fluid-loss types are resolved against the same SharedNameBaseSet as formation names;
        /// each entity whose id is not returned gets its own InvalidDataException.
        /// </summary>
        internal static void ValidateFluidLostTypeExistence(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.FluidLostTypeId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    if (referenceIds.Contains(entity.FluidLostTypeId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillLostCirculation", "FluidLostTypeId")));
                }
            }
        }

        /// <summary>
        /// The Borehole is the only parent these records are checked against; this entry point
        /// forwards to ValidateParentBorehole.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Runs two passes: a local one that needs no database, and, outside UnitTestMode, a
        /// batched existence check of the BoreholeId values.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entities)
        {
            // An entity needs a parent id when no Borehole object is attached and it is not being
            // deleted; a BoreholeId of zero or below counts as missing. Deleted entities are
            // exempt from both passes.
            var entitiesMissingParentId = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0);

            // Example: a new record with Borehole null and BoreholeId 0 is reported here with a
            // MissingParentException whose text is formatted in CurrentUICulture, unlike the
            // reference-id errors, which use CurrentCulture.
            foreach (var entity in entitiesMissingParentId) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLostCirculation")));

            if (context.Context.UnitTestMode == false)
            {
                // Unlike the first filter, this one has no BoreholeId test, and it runs after the
                // first pass has reported its errors, so it sees IsEntityValid as that pass left
                // it.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// An entity whose BoreholeId is absent from the database gets the same
        /// MissingParentException as one with no id at all.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillLostCirculation> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Distinct keeps the request to one entry per borehole, e.g. ten records on
                // borehole 5 send the single id 5.
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                // referenceIds is a List, so each Contains below scans it; the cost grows with the
                // number of records times the number of returned ids.
                List<int> referenceIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    // Example: a record with BoreholeId 5 and Borehole null passes only if 5 is in
                    // the returned list.
                    if (referenceIds.Contains(entity.BoreholeId) == false) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillLostCirculation")));
                }
            }
        }
        /// <summary>
        /// Runs the mud-report checks in a fixed order. The reference filters test IsEntityValid,
        /// so an entity no longer valid after the parent check is left out of the later id lookups.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                // Each entity's integrity check is wrapped separately, so an exception from one
                // record is attached to that record and the loop goes on with the rest.
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception e) { ValidationErrorHandler(entity, e); }
            }
        }

        /// <summary>
        /// Mud reports carry two lookup references, the company name and the mud type, both
        /// resolved through the shared name set.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            ValidateReferenceCompanyNameId(context, entities);
            ValidateReferenceMudTypeId(context, entities);
        }

        internal static void ValidateReferenceCompanyNameId(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            // CompanyNameId is checked only when the id is positive, no CompanyName object is
            // attached and the change tracker has an original value recorded for it.
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.CompanyName.IsNull() && e.CompanyNameId.IsNotNull() && e.CompanyNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CompanyNameId"));
            if (context.Context.UnitTestMode == false) ValidateCompanyNameExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Issues one batched query for the distinct company ids; records whose id is not returned
        /// are reported under the DrillMudReport type name.
        /// </summary>
        internal static void ValidateCompanyNameExistence(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.CompanyNameId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    if (referenceIds.Contains(entity.CompanyNameId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillMudReport", "CompanyNameId")));
                }
            }
        }

        /// <summary>
        /// Uses the same filter as the company check, keyed on MudType and MudTypeId; UnitTestMode
        /// again turns the lookup off.
        /// </summary>
        internal static void ValidateReferenceMudTypeId(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.MudType.IsNull() && e.MudTypeId.IsNotNull() && e.MudTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("MudTypeId"));
            if (context.Context.UnitTestMode == false) ValidateMudTypeExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Mud types are validated against SharedNameBaseSet like company names; an empty filtered
        /// set issues no query.
        /// </summary>
        internal static void ValidateMudTypeExistence(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.MudTypeId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    if (referenceIds.Contains(entity.MudTypeId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillMudReport", "MudTypeId")));
                }
            }
        }

        /// <summary>
        /// Mud reports, like lost-circulation records, are checked only against a Borehole parent.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillMudReport> entities)
        {
            // Records with no borehole object attached that are not being deleted fail at once if
            // BoreholeId is zero or negative.
            var entitiesMissingParentId = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0);

            foreach (var entity in entitiesMissingParentId) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillMudReport")));

            if (context.Context.UnitTestMode == false)
            {
                // Entities with an attached Borehole object are never looked up, since this filter
                // requires Borehole to be null.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        /// <summary>
        /// The error text names Borehole as the parent and DrillMudReport as the child, matching
        /// the message from the first pass.
        /// </summary>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillMudReport> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> referenceIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (referenceIds.Contains(entity.BoreholeId) == false) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillMudReport")));
                }
            }
        }
        /// <summary>
        /// Objective records go through the same sequence as mud reports: parent, reference ids,
        /// natural-key uniqueness, then a per-entity database integrity check.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception e) { ValidationErrorHandler(entity, e); }
            }
        }

        /// <summary>
        /// Objectives have a single lookup reference, the formation name.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            ValidateReferenceFormationNameId(context, entities);
        }

        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.FormationName.IsNull() && e.FormationNameId.IsNotNull() && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));
            if (context.Context.UnitTestMode == false) ValidateFormationNameExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Formation ids for objectives are resolved in one query against SharedNameBaseSet, the
        /// same set used for lost-circulation formation names.
        /// </summary>
        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.FormationNameId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    if (referenceIds.Contains(entity.FormationNameId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillObjective", "FormationNameId")));
                }
            }
        }

        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            ValidateParentBorehole(context, entities);
        }

        /// <summary>
        /// Applies the two-pass Borehole check to objectives: non-positive ids fail locally, and
        /// the remaining unattached, undeleted records are confirmed against BoreholeSet outside
        /// UnitTestMode.
        /// </summary>
        internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillObjective> entities)
        {
            var entitiesMissingParentId = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.BoreholeId <= 0);

            foreach (var entity in entitiesMissingParentId) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillObjective")));

            if (context.Context.UnitTestMode == false)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);
                ValidateBoreholeExistence(context, entitiesWithParents);
            }
        }

        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillObjective> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                List<int> parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
                List<int> referenceIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
                foreach (var entity in entitiesWithParents)
                {
                    if (referenceIds.Contains(entity.BoreholeId) == false) ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillObjective")));
                }
            }
        }
        /// <summary>
        /// Show records run the same sequence, but their reference step covers six lookup
        /// properties.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            ValidateParentIdWhenParentIsNull(context, entities);
            ValidateReferenceId(context, entities);
            ValidateNaturalKeyUniqueness(context, entities);

            foreach (var entity in entities)
            {
                try { VerifyDatabaseIntegrityAuto(context, entity); }
                catch (Exception e) { ValidationErrorHandler(entity, e); }
            }
        }

        /// <summary>
        /// These reference checks run one after another over the same entities. A record reported
        /// by an earlier check is skipped by later filters only if its IsEntityValid has changed.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            ValidateReferenceFormationNameId(context, entities);
            ValidateReferenceShowSourceTypeId(context, entities);
            ValidateReferenceShowTypeId(context, entities);
            ValidateReferenceQualityId(context, entities);
            ValidateReferenceChloridesChangeId(context, entities);
            ValidateReferenceChromaAnalysisId(context, entities);
        }

        internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.FormationName.IsNull() && e.FormationNameId.IsNotNull() && e.FormationNameId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));
            if (context.Context.UnitTestMode == false) ValidateFormationNameExistence(context, entitiesFiltered);
        }

        internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.FormationNameId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    if (referenceIds.Contains(entity.FormationNameId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "FormationNameId")));
                }
            }
        }

        /// <summary>
        /// ShowSourceTypeId is checked under the same conditions as the other lookup ids: set,
        /// positive, no attached object and an original value tracked.
        /// </summary>
        internal static void ValidateReferenceShowSourceTypeId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.ShowSourceType.IsNull() && e.ShowSourceTypeId.IsNotNull() && e.ShowSourceTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("ShowSourceTypeId"));
            if (context.Context.UnitTestMode == false) ValidateShowSourceTypeExistence(context, entitiesFiltered);
        }

        /// <summary>
        /// Source types are resolved through SharedNameBaseSet in one batched call; an empty
        /// filtered set returns without querying.
        /// </summary>
        internal static void ValidateShowSourceTypeExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            if (entities.Any())
            {
                var givenIds = entities.Select(e => e.ShowSourceTypeId.Value).Distinct();
                var referenceIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(givenIds);

                foreach (var entity in entities)
                {
                    // A record whose ShowSourceTypeId is not among the returned ids is reported
                    // with an InvalidDataException naming DrillShow and ShowSourceTypeId.
                    if (referenceIds.Contains(entity.ShowSourceTypeId.Value) == false) ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "ShowSourceTypeId")));
                }
            }
        }

        /// <summary>
        /// Show types use the same filter, keyed on ShowType and ShowTypeId.
        /// </summary>
        internal static void ValidateReferenceShowTypeId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
        {
            var entitiesFiltered = entities.Where(e => e.IsEntityValid).Where(e => e.ShowType.IsNull() && e.ShowTypeId.IsNotNull() && e.ShowTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("ShowTypeId"));
            // In UnitTestMode the filtered query is built but never enumerated, so no entity is
            // checked.
            if (context.Context.UnitTestMode == false) ValidateShowTypeExistence(context, entitiesFiltered);
        }
    }
}

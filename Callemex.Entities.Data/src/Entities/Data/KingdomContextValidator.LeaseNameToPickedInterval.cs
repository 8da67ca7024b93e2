/*
 * Validates tracked entities before they are saved, one ValidateSet overload per entity type.
 * Failures are passed to ValidationErrorHandler together with the offending entity. Inside the
 * per-entity loops, exceptions are caught, so one bad entity does not stop the others from being
 * checked. Parent checks first flag entities that have neither a parent object nor a positive
 * parent id. Outside unit test mode, they then batch-query the store for the distinct parent ids
 * that are referenced. Reference checks do the same for optional foreign keys whose original value
 * the change tracker recorded, before natural key uniqueness and database integrity checks run.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Exceptions;

#endregion

namespace Callemex.Entities.Data
{
	/// <summary>
	/// Validators to be used in business object validation logic for Kingdom
	/// </summary>
	internal static partial class KingdomContextValidator
	{
		#region ParentValidators

		/// <summary>
		/// Ensures every live IntervalTimeValue has an IntervalRecord parent, either as a loaded
		/// object or as an id that exists in the database. Also passes Modified entities to
		/// ParentIdCanNotBeModified.
		/// </summary>
		internal static void ValidateParentIntervalRecord(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
		{
            // An entity is flagged only if it is still valid, has no IntervalRecord object, is not
            // being deleted and has IntervalRecordId <= 0. For example, a new entity with id 0 and
            // no parent object fails here. A deleted entity with id 0 is skipped, because removing
            // it needs no parent.
            foreach (var nc in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.IntervalRecordId <= 0))
			{
				ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalTimeValue")));
			}
			// The store lookups and the parent-id change check are skipped in unit test mode, so
			// tests need no database; only the in-memory check above runs there.
			if (!context.Context.UnitTestMode)
			{
                // Unlike the loop above, this keeps entities with a positive id, so their ids can
                // be confirmed against the store. The sequence is lazy: the filter runs again each
                // time the existence check enumerates it (Any, Select and Where), and it sees each
                // entity's state at that moment.
                IEnumerable<IntervalTimeValue> cpWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalRecord == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
				ValidateIntervalRecordExistence(context, cpWithoutParents);

                // Only Modified entities are passed on. The current IntervalRecordId, the id
                // property name and the parent name go to the extension, which reports through the
                // same handler.
                foreach (var cpWithModifiedParentId in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
				{
                    cpWithModifiedParentId.ParentIdCanNotBeModified(cpWithModifiedParentId.IntervalRecordId, "IntervalRecordId", "IntervalRecord", ValidationErrorHandler);
				}
			}
		}

		/// <summary>
		/// Confirms in one query that the IntervalRecordId of each given entity exists in the
		/// store, and flags each entity whose id was not returned.
		/// </summary>
		internal static void ValidateIntervalRecordExistence(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entitiesWithParents)
		{
			// An empty input returns before any database round trip.
			if (entitiesWithParents.Any())
			{
				// Distinct and ToList keep the query to one entry per parent. For example,
				// entities with ids 5, 5 and 7 query [5, 7].
				var distinctParentIds = entitiesWithParents.Select(e => e.IntervalRecordId).Distinct().ToList();
				var databaseParentIdList = context.IntervalRecordSet.LoadDatabaseIdsFromGivenIds<IntervalRecord>(distinctParentIds);

				// The ids returned are treated as the ones found. If the query for [5, 7] returns
				// only 5, the entity holding 7 gets a MissingParentException, while both entities
				// holding 5 pass.
				Func<IntervalTimeValue, bool> nonExistingParent = (e => !databaseParentIdList.Contains(e.IntervalRecordId));

				foreach (var nc in entitiesWithParents.Where(nonExistingParent))
				{
					ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalRecord", "IntervalTimeValue")));
				}
			}
		}

		/// <summary>
		/// Same rules as the IntervalRecord check, applied to the IntervalAttribute parent and its
		/// IntervalAttributeId.
		/// </summary>
		internal static void ValidateParentIntervalAttribute(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entities)
		{
            // Flags live entities with no IntervalAttribute object and IntervalAttributeId <= 0;
            // deleted entities are exempt.
            foreach (var nc in entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.IntervalAttributeId <= 0))
			{
				ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalTimeValue")));
			}
			if (!context.Context.UnitTestMode)
			{
                // Entities with a positive id but no loaded parent object are kept here, so their
                // id can be checked against the IntervalAttribute table.
                IEnumerable<IntervalTimeValue> cpWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.IntervalAttribute == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
				ValidateIntervalAttributeExistence(context, cpWithoutParents);

                foreach (var cpWithModifiedParentId in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified))
				{
                    cpWithModifiedParentId.ParentIdCanNotBeModified(cpWithModifiedParentId.IntervalAttributeId, "IntervalAttributeId", "IntervalAttribute", ValidationErrorHandler);
				}
			}
		}

		/// <summary>
		/// Batches the distinct IntervalAttributeIds into one lookup and reports every entity whose
		/// id is not among those returned.
		/// </summary>
		internal static void ValidateIntervalAttributeExistence(KingdomContextWrapped context, IEnumerable<IntervalTimeValue> entitiesWithParents)
		{
			if (entitiesWithParents.Any())
			{
				var distinctParentIds = entitiesWithParents.Select(e => e.IntervalAttributeId).Distinct().ToList();
				var databaseParentIdList = context.IntervalAttributeSet.LoadDatabaseIdsFromGivenIds<IntervalAttribute>(distinctParentIds);

				Func<IntervalTimeValue, bool> nonExistingParent = (e => !databaseParentIdList.Contains(e.IntervalAttributeId));

				foreach (var nc in entitiesWithParents.Where(nonExistingParent))
				{
					ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "IntervalAttribute", "IntervalTimeValue")));
				}
			}
		}

		#endregion ParentValidators

		#region SetValidators

		/// <summary>
		/// Per-entity integrity check only. The catch turns any exception from
		/// VerifyDatabaseIntegrityAuto into a validation error on that entity, and the loop then
		/// continues with the next one.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LeaseName> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LinerGrade> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LinerType> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		/// <summary>
		/// Natural key uniqueness is checked across the whole set first, since it compares entities
		/// with each other; the per-entity integrity checks follow.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LineSetting> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{

					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}


		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LithologyType> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogAlias> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{

					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		/// <summary>
		/// Order for LogCurveName: the LogType reference, then natural key uniqueness across the
		/// set, then the integrity check for each entity with its exceptions caught.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogCurveName> entities)
		{
			ValidateReferenceId(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<LogCurveName> entities)
		{
			ValidateReferenceLogTypeId(context, entities);
		}

		/// <summary>
		/// Checks the optional LogTypeId foreign key, but only where it is set and the related
		/// object is not loaded.
		/// </summary>
		internal static void ValidateReferenceLogTypeId(KingdomContextWrapped context, IEnumerable<LogCurveName> entities)
		{
            // An entity is selected when LogType is null, LogTypeId has a value above 0, and the
            // change tracker holds an original value for LogTypeId. A null or zero id is taken as
            // no reference and is never checked. Building this filter costs nothing in unit test
            // mode, since it is lazy and never enumerated there.
            var entitiesToValidate = entities.Where(e => e.IsEntityValid).Where(e => e.LogType.IsNull() && e.LogTypeId.IsNotNull() && e.LogTypeId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("LogTypeId"));
			if (!context.Context.UnitTestMode)
			{
				ValidateLogTypeExistence(context, entitiesToValidate);
			}
		}

		internal static void ValidateLogTypeExistence(KingdomContextWrapped context, IEnumerable<LogCurveName> entities)
		{
			if (entities.Any())
			{
				// Calling Value is valid because the filter admits only entities whose LogTypeId
				// is non-null. For example, ids 3, 3 and 9 become the query set {3, 9}.
				var distinctReferenceIds = entities.Select(e => e.LogTypeId.Value).Distinct();
				var databaseIds = context.LogTypeSet.LoadDatabaseIdsFromGivenIds<LogType>(distinctReferenceIds);

				// Any entity whose LogTypeId was not returned by the lookup gets an
				// InvalidDataException naming LogCurveName and LogTypeId.
				Func<LogCurveName, bool> nonExistingReference = (e => !databaseIds.Contains(e.LogTypeId.Value));

				foreach (var nc in entities.Where(nonExistingReference))
				{
					ValidationErrorHandler(nc, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "LogCurveName", "LogTypeId")));
				}
			}
		}

		/// <summary>
		/// Order for LogData: the Borehole parent, then the Source and Unit references, then
		/// uniqueness, then the integrity check for each entity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
            ValidateParentIdWhenParentIsNull(context, entities);
			ValidateReferenceId(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
			ValidateReferenceSourceId(context, entities);
			ValidateReferenceUnitId(context, entities);
		}

		/// <summary>
		/// Same selection rule as the LogType reference: SourceId must be positive, Source must not
		/// be loaded, and the tracker must hold an original SourceId.
		/// </summary>
		internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
            var entitiesToValidate = entities.Where(e => e.IsEntityValid).Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
			if (!context.Context.UnitTestMode)
			{
				ValidateSourceExistence(context, entitiesToValidate);
			}
		}

		/// <summary>
		/// Runs one lookup for the distinct SourceIds and flags entities whose Source id is absent
		/// from the result.
		/// </summary>
		internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
			if (entities.Any())
			{
				var distinctReferenceIds = entities.Select(e => e.SourceId.Value).Distinct();
				var databaseIds = context.SourceSet.LoadDatabaseIdsFromGivenIds<Source>(distinctReferenceIds);

				Func<LogData, bool> nonExistingReference = (e => !databaseIds.Contains(e.SourceId.Value));

				foreach (var nc in entities.Where(nonExistingReference))
				{
					ValidationErrorHandler(nc, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "LogData", "SourceId")));
				}
			}
		}

		/// <summary>
		/// The Unit reference follows the same rule, with UnitId in place of SourceId.
		/// </summary>
		internal static void ValidateReferenceUnitId(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
            var entitiesToValidate = entities.Where(e => e.IsEntityValid).Where(e => e.Unit.IsNull() && e.UnitId.IsNotNull() && e.UnitId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("UnitId"));
			if (!context.Context.UnitTestMode)
			{
				ValidateUnitExistence(context, entitiesToValidate);
			}
		}

		/// <summary>
		/// Entities whose UnitId is not among the ids returned for the Unit table are reported with
		/// an InvalidDataException.
		/// </summary>
		internal static void ValidateUnitExistence(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
			if (entities.Any())
			{
				var distinctReferenceIds = entities.Select(e => e.UnitId.Value).Distinct();
				var databaseIds = context.UnitSet.LoadDatabaseIdsFromGivenIds<Unit>(distinctReferenceIds);

				Func<LogData, bool> nonExistingReference = (e => !databaseIds.Contains(e.UnitId.Value));

				foreach (var nc in entities.Where(nonExistingReference))
				{
					ValidationErrorHandler(nc, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "LogData", "UnitId")));
				}
			}
		}

		/// <summary>
		/// For LogData, the only parent checked is Borehole.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
			ValidateParentBorehole(context, entities);
		}

		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<LogData> entities)
		{
            // A live LogData with no Borehole object and BoreholeId <= 0 is reported; deleted rows
            // are exempt.
            foreach (var nc in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.BoreholeId <= 0))
			{
				ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "LogData")));
			}
			if (!context.Context.UnitTestMode)
			{
                // Keeps every live entity that lacks a loaded Borehole, including those with
                // positive ids, so their ids can be confirmed in the store.
                IEnumerable<LogData> cpWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
				ValidateBoreholeExistence(context, cpWithoutParents);
			}
		}

		internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<LogData> entitiesWithParents)
		{
			if (entitiesWithParents.Any())
			{
				// One query covers all distinct BoreholeIds; for example, five rows on boreholes 1
				// and 2 query [1, 2].
				var distinctParentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
				var databaseParentIdList = context.BoreholeSet.LoadDatabaseIdsFromGivenIds<Borehole>(distinctParentIds);

				Func<LogData, bool> nonExistingParent = (e => !databaseParentIdList.Contains(e.BoreholeId));

				foreach (var nc in entitiesWithParents.Where(nonExistingParent))
				{
					ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "LogData")));
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogNameAlias> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogTemplate> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<LogType> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<MudType> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Namespace> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ObjectLink> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PackerType> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PerforationStatus> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PerforationType> entities)
		{
			foreach (var e in entities)
			{
				try
				{
					VerifyDatabaseIntegrityAuto(context, e);
				}
				catch (Exception ex)
				{
					ValidationErrorHandler(e, ex);
				}
			}
		}

		/// <summary>
		/// This overload passes the whole collection to VerifyDatabaseIntegrityAuto and has no
		/// catch of its own. An exception thrown there therefore leaves ValidateSet, unless that
		/// overload reports failures itself.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateReferenceId(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			VerifyDatabaseIntegrityAuto(context, entities);
		}

		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
			ValidateReferenceSourceId(context, entities);
		}

		/// <summary>
		/// A SourceId is checked only when it is positive, Source is not loaded, and the change
		/// tracker recorded an original SourceId.
		/// </summary>
		internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
            var entitiesToValidate = entities.Where(e => e.IsEntityValid).Where(e => e.Source.IsNull() && e.SourceId.IsNotNull() && e.SourceId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SourceId"));
			if (!context.Context.UnitTestMode)
			{
				ValidateSourceExistence(context, entitiesToValidate);
			}
		}

		/// <summary>
		/// Looks up the distinct SourceIds once and reports each PickedInterval whose id is missing
		/// from the result, naming PickedInterval and SourceId in the message.
		/// </summary>
		internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
			if (entities.Any())
			{
				var distinctReferenceIds = entities.Select(e => e.SourceId.Value).Distinct();
				var databaseIds = context.SourceSet.LoadDatabaseIdsFromGivenIds<Source>(distinctReferenceIds);

				Func<PickedInterval, bool> nonExistingReference = (e => !databaseIds.Contains(e.SourceId.Value));

				foreach (var nc in entities.Where(nonExistingReference))
				{
					ValidationErrorHandler(nc, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "PickedInterval", "SourceId")));
				}
			}
		}

		/// <summary>
		/// A PickedInterval has two parents, checked in order: Borehole, then PickedIntervalName.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
			ValidateParentBorehole(context, entities);
			ValidateParentPickedIntervalName(context, entities);
		}

		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<PickedInterval> entities)
		{
            // A live PickedInterval with no Borehole object and a non-positive BoreholeId is
            // reported, since there is no id to look up.
            foreach (var nc in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.BoreholeId <= 0))
			{
				ValidationErrorHandler(nc, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "PickedInterval")));
			}
			if (!context.Context.UnitTestMode)
			{
                // Overload resolution picks the PickedInterval form of ValidateBoreholeExistence
                // here, because the sequence is typed as IEnumerable<PickedInterval>.
                IEnumerable<PickedInterval> cpWithoutParents = entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && !(e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
				ValidateBoreholeExistence(context, cpWithoutParents);
			}
		}
		#endregion SetValidators
	}
}

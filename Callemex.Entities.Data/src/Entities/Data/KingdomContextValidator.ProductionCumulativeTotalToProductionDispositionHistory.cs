/*
 * Checks batches of production entities for required parents and for foreign-key ids that point at
 * rows the database does not hold. Each failure is reported through ValidationErrorHandler against
 * the entity at fault instead of being thrown. For each entity type, ValidateSet runs the parent
 * checks, then the reference checks, then natural-key uniqueness, then a per-entity integrity
 * check. Every check first filters in memory. Outside UnitTestMode, it then sends the distinct
 * remaining ids to one LoadDatabaseIdsFromGivenIds call on the matching set and flags each entity
 * whose id is absent from the result.
 */
#pragma warning disable 1591

namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
	using Callemex.Data;
	using Callemex.Data.Objects;
	using Callemex.Entities;
	using Callemex.Exceptions;
	using InvalidDataException = System.IO.InvalidDataException;

    internal static partial class KingdomContextValidator
    {
		/// <summary>
		/// Reports a missing ProductionCumulativeActivityType parent in two stages: first an
		/// in-memory test for ids that cannot be stored keys, then a database lookup of the
		/// entities still lacking an attached parent object.
		/// </summary>
		internal static void ValidateParentProductionCumulativeActivityType(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entities)
		{
			// An entity fails here when it has no loaded navigation object, no positive id, and is
			// not marked Deleted; deleted rows are exempt. For example, a new record with
			// ProductionCumulativeActivityTypeId 0 and no attached object is reported, while one
			// with id 7 moves on to the database stage.
			var missingRequiredParentEntities = from e in entities.Where(e => e.IsEntityValid)
												where e.ProductionCumulativeActivityType == null
												&& e.ChangeTracker.State != ObjectState.Deleted
												&& (e.ProductionCumulativeActivityTypeId <= 0)
												select e;
			foreach (var entity in missingRequiredParentEntities)
			{
				ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionCumulativeActivityType", "ProductionCumulativeCustomized")));
			}
			// The database stage is skipped in UnitTestMode, so this check then runs only the
			// in-memory test above.
			if (!context.Context.UnitTestMode)
			{
				// This set takes every non-deleted entity without an attached parent object,
				// whatever its id value; entities with an attached object are left out because
				// that object stands in for the id.
				var productionCumulativeActivityTypelessSet = from e in entities.Where(e => e.IsEntityValid)
											where e.ProductionCumulativeActivityType == null
											&& e.ChangeTracker.State != ObjectState.Deleted
											select e;
				ValidateProductionCumulativeActivityTypeExistence(context, productionCumulativeActivityTypelessSet);
			}
		}

		/// <summary>
		/// Looks up the distinct parent ids in one query and compares each entity's id to the
		/// returned collection.
		/// </summary>
		internal static void ValidateProductionCumulativeActivityTypeExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeCustomized> entitiesWithParents)
		{
			// The argument is a deferred query, so Any, Select and the foreach below each re-run
			// its filter against the entities' current state.
			if (entitiesWithParents.Any())
			{
				// Distinct collapses repeated ids so each is sent once: ids 5, 5, 9 become a
				// lookup of 5 and 9; if only 5 comes back, both entities holding 5 pass and the
				// one holding 9 is reported.
				var distinctParentIds = entitiesWithParents.Select(e => e.ProductionCumulativeActivityTypeId).Distinct().ToList();
				// Activity type ids are resolved against SharedNameBaseSet, the same set used
				// below for FormationNameId and ActivityTypeId references.
				var foundParents = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);
				foreach (var entity in entitiesWithParents)
				{
					if (!foundParents.Contains(entity.ProductionCumulativeActivityTypeId))
					{
						ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionCumulativeActivityType", "ProductionCumulativeCustomized")));
					}
				}
			}
		}

		/// <summary>
		/// Parent and reference checks come before natural-key uniqueness and the per-entity
		/// integrity check.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateReferenceId(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var entity in entities) //this must be done after ValidateReferenceId to ensure valid ids exist in reference tables.
			{
				// An exception from one entity's integrity check is caught and reported against
				// that entity only, so the loop goes on to validate the rest of the batch.
				try {
					VerifyDatabaseIntegrityAuto(context, entity);
				} catch (Exception ex) {
					ValidationErrorHandler(entity, ex);
				}
			}
		}

		/// <summary>
		/// Each reference check builds its own selection and query, so one entity can collect
		/// errors from several of them.
		/// </summary>
		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			ValidateReferenceFormationNameId(context, entities);
			ValidateReferenceProducingReservoirId(context, entities);
			ValidateReferenceSourceId(context, entities);
		}

		internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			// Only references set by id are queried: the navigation object is null, the id is
			// present and positive, and the change tracker holds an original value for
			// FormationNameId. A lifted comparison of a null id with 0 is false, so every entity
			// that passes has a value, which keeps FormationNameId.Value from throwing in the
			// existence check.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.FormationName.IsNull() && e.FormationNameId.IsNotNull()
								&& e.FormationNameId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId")
							 select e;
			// Reference checks have no in-memory stage, so in UnitTestMode an unknown reference id
			// is not reported at all.
			if (!context.Context.UnitTestMode)
			{
				ValidateFormationNameExistence(context, changedIds);
			}
		}
		
		internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			if (entities.Any())
			{
				// Unlike the parent checks, the distinct ids are handed over as a deferred
				// sequence rather than a list.
				var distinctParentIds = entities.Select(e => e.FormationNameId.Value).Distinct();
				var foundReferences = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.FormationNameId.Value))
					{
						// Reference failures use InvalidDataException and CurrentCulture, whereas
						// parent failures use MissingParentException and CurrentUICulture to
						// format the message.
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeTotal", "FormationNameId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceProducingReservoirId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			// Same selection as for FormationNameId, keyed on ProducingReservoirId: entities with
			// an attached reservoir object, or with an id of zero or less, are not queried.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.ProducingReservoir.IsNull() && e.ProducingReservoirId.IsNotNull()
								&& e.ProducingReservoirId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("ProducingReservoirId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateProducingReservoirExistence(context, changedIds);
			}
		}
		
		internal static void ValidateProducingReservoirExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.ProducingReservoirId.Value).Distinct();
				// Reservoir ids are confirmed against ProducingReservoirSet rather than the shared
				// name set.
				var foundReferences = context.ProducingReservoirSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.ProducingReservoirId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeTotal", "ProducingReservoirId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceSourceId(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			// SourceId references are selected under the same four conditions; an entity whose
			// SourceId has no recorded original value is not queried.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.Source.IsNull() && e.SourceId.IsNotNull()
								&& e.SourceId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("SourceId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateSourceExistence(context, changedIds);
			}
		}
		
		internal static void ValidateSourceExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.SourceId.Value).Distinct();
				// Each entity whose SourceId is not among the ids returned from SourceSet is
				// reported once for this field.
				var foundReferences = context.SourceSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.SourceId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionCumulativeTotal", "SourceId")));
					}
				}
			}
		}
		
		/// <summary>
		/// Borehole is the only required parent checked for cumulative totals.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			ValidateParentBorehole(context, entities);
		}
		
		/// <summary>
		/// Same two-stage rule as the activity type check. A missing object with BoreholeId of zero
		/// or less is reported at once. Outside UnitTestMode, the ids of all non-deleted entities
		/// without a Borehole object are then confirmed against BoreholeSet.
		/// </summary>
		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entities)
		{
			var missingRequiredParentEntities = from e in entities.Where(e => e.IsEntityValid)
												where e.Borehole == null
												&& e.ChangeTracker.State != ObjectState.Deleted
												&& (e.BoreholeId <= 0)
												select e;
			foreach (var entity in missingRequiredParentEntities)
			{
				ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "ProductionCumulativeTotal")));
			}
			if (!context.Context.UnitTestMode)
			{
				// This query's IsEntityValid filter is evaluated when it is enumerated, after the
				// reports above, so it sees whatever value that flag holds at that point.
				var boreholelessSet = from e in entities.Where(e => e.IsEntityValid)
											where e.Borehole == null
											&& e.ChangeTracker.State != ObjectState.Deleted
											select e;
				ValidateBoreholeExistence(context, boreholelessSet);
			}
		}

		internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<ProductionCumulativeTotal> entitiesWithParents)
		{
			if (entitiesWithParents.Any())
			{
				// The id list is materialized so the lookup receives a fixed collection; each
				// entity is then matched against the returned ids.
				var distinctParentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
				var foundParents = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);
				foreach (var entity in entitiesWithParents)
				{
					if (!foundParents.Contains(entity.BoreholeId))
					{
						ValidationErrorHandler(entity, new MissingParentException(string.Format(System.Globalization.CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "Borehole", "ProductionCumulativeTotal")));
					}
				}
			}
		}

		/// <summary>
		/// Same pipeline as for cumulative totals, with five reference checks instead of three.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateReferenceId(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var entity in entities) //this must be done after ValidateReferenceId to ensure valid ids exist in reference tables.
			{
				try {
					// Runs only after the parent and reference checks above have reported their
					// failures for the whole batch.
					VerifyDatabaseIntegrityAuto(context, entity);
				} catch (Exception ex) {
					ValidationErrorHandler(entity, ex);
				}
			}
		}

		/// <summary>
		/// Each of the five checks builds its own selection from the same batch and, outside
		/// UnitTestMode, issues at most one lookup.
		/// </summary>
		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			ValidateReferenceActivityTypeId(context, entities);
			ValidateReferenceFormationNameId(context, entities);
			ValidateReferenceProducingFieldId(context, entities);
			ValidateReferenceCompletionPerfId(context, entities);
			ValidateReferenceProducingReservoirId(context, entities);
		}

		internal static void ValidateReferenceActivityTypeId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			// ActivityTypeId is selected only when it is set by id, has a recorded original value,
			// and has no attached ActivityType object.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.ActivityType.IsNull() && e.ActivityTypeId.IsNotNull()
								&& e.ActivityTypeId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("ActivityTypeId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateActivityTypeExistence(context, changedIds);
			}
		}
		
		internal static void ValidateActivityTypeExistence(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.ActivityTypeId.Value).Distinct();
				// Activity type ids for disposition history are resolved in SharedNameBaseSet, as
				// formation names are.
				var foundReferences = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.ActivityTypeId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionDispositionHistory", "ActivityTypeId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			// Same selection rule as for cumulative totals, applied to disposition history
			// records.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.FormationName.IsNull() && e.FormationNameId.IsNotNull()
								&& e.FormationNameId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateFormationNameExistence(context, changedIds);
			}
		}
		
		internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.FormationNameId.Value).Distinct();
				// Formation name ids go to SharedNameBaseSet; a missing id is reported with the
				// ProductionDispositionHistory entity name.
				var foundReferences = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.FormationNameId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionDispositionHistory", "FormationNameId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceProducingFieldId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			// ProducingFieldId follows the same selection; ids of zero or less count as no
			// reference and are never queried.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.ProducingField.IsNull() && e.ProducingFieldId.IsNotNull()
								&& e.ProducingFieldId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("ProducingFieldId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateProducingFieldExistence(context, changedIds);
			}
		}
		
		internal static void ValidateProducingFieldExistence(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.ProducingFieldId.Value).Distinct();
				// Field ids are confirmed against ProducingFieldSet.
				var foundReferences = context.ProducingFieldSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.ProducingFieldId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionDispositionHistory", "ProducingFieldId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceCompletionPerfId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			// CompletionPerfId follows the same selection, so an attached CompletionPerf object
			// suppresses the lookup.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.CompletionPerf.IsNull() && e.CompletionPerfId.IsNotNull()
								&& e.CompletionPerfId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("CompletionPerfId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateCompletionPerfExistence(context, changedIds);
			}
		}
		
		internal static void ValidateCompletionPerfExistence(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.CompletionPerfId.Value).Distinct();
				// Perforation ids are confirmed against CompletionPerfSet, and each entity whose
				// id is absent is reported for the CompletionPerfId field.
				var foundReferences = context.CompletionPerfSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.CompletionPerfId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionDispositionHistory", "CompletionPerfId")));
					}
				}
			}
		}
		
		internal static void ValidateReferenceProducingReservoirId(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			// Same selection rule as the reservoir check for cumulative totals.
			var changedIds = from e in entities.Where(e => e.IsEntityValid)
							 where e.ProducingReservoir.IsNull() && e.ProducingReservoirId.IsNotNull()
								&& e.ProducingReservoirId > 0
								&& e.ChangeTracker.OriginalValues.ContainsKey("ProducingReservoirId")
							 select e;
			if (!context.Context.UnitTestMode)
			{
				ValidateProducingReservoirExistence(context, changedIds);
			}
		}
		
		internal static void ValidateProducingReservoirExistence(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			if (entities.Any())
			{
				var distinctParentIds = entities.Select(e => e.ProducingReservoirId.Value).Distinct();
				// Reservoir ids for disposition history also go to ProducingReservoirSet.
				var foundReferences = context.ProducingReservoirSet.LoadDatabaseIdsFromGivenIds(distinctParentIds);

				foreach (var entity in entities)
				{
					if (!foundReferences.Contains(entity.ProducingReservoirId.Value))
					{
						ValidationErrorHandler(entity, new InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "ProductionDispositionHistory", "ProducingReservoirId")));
					}
				}
			}
		}
		
		/// <summary>
		/// Disposition history checks only the Borehole parent, passing its own entity type to
		/// ValidateParentBorehole.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<ProductionDispositionHistory> entities)
		{
			ValidateParentBorehole(context, entities);
		}

    }
}
#pragma warning restore 1591

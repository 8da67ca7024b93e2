//----------------------------------------------------------
#pragma warning disable 1591
#pragma warning disable 1587
//----------------------------------------------------------
//
// Do not change the code below without first removing all 
// comments up to the #endregion directive
//
//----------------------------------------------------------
namespace Callemex.Entities.Data 
{
	#region Using sections

	using System;
	using System.Data;
	using System.Data.Entity;
	using System.Data.SqlClient;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Reflection.Emit; // for DynamicMethod
    using System.CodeDom.Compiler;
    using Callemex;
    using Callemex.Data.Objects;
	using Callemex.Data;
    using Callemex.Exceptions;

    using Callemex.Entities;
    using Callemex.Entities.Data;

    
	#endregion Using sections

	/// <summary>
	///     This class verifies the integrity of the DatabaseEntity graph prior to update.
	/// </summary>
	internal static partial class KingdomContextValidator
	{
		#region Internal methods

		/// <summary>
		/// Validates each BasinName on its own: every entity goes through the automatic
		/// database-integrity check, and a failure on one entity is recorded against that entity
		/// without stopping the loop, so every entity in the set is still checked.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BasinName> entities)
		{
			foreach (var entity in entities)
			{
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch(Exception e)
                {
                    // Any exception from the integrity check is passed to ValidationErrorHandler
                    // with the entity that caused it, instead of leaving the method.
                    ValidationErrorHandler(entity, e);
                }
				
			}
		}

		/// <summary>
		/// Borehole validation runs in a fixed order: parent Well checks, then the nine
		/// reference-id checks, then natural-key uniqueness, and only after those the integrity
		/// check.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateReferenceId(context, entities);
			// Runs after the parent and reference checks, so the earlier checks have already
			// reported their errors before key uniqueness is examined.
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var entity in entities)
			{
			}
			// Unlike the other ValidateSet overloads, this passes the whole collection in one call
			// and has no try/catch, so an exception thrown here reaches the caller instead of
			// going to ValidationErrorHandler.
			VerifyDatabaseIntegrityAuto(context, entities);
		}

		/// <summary>
		/// Runs the nine foreign-key existence checks one after another; each one filters and
		/// reports on its own, so a Borehole can collect errors from several of them.
		/// </summary>
		internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			// Symbol ids are looked up in SymbolSet and ProducingField ids in ProducingFieldSet;
			// the other seven ids are all looked up in SharedNameBaseSet.
			ValidateReferenceSymbolId(context, entities);
			ValidateReferenceProducingFieldId(context, entities);
			ValidateReferenceOriginalOperatorId(context, entities);
			ValidateReferencePreviousOperatorId(context, entities);
			ValidateReferenceOperatorId(context, entities);
			ValidateReferenceProducingFormationId(context, entities);
			ValidateReferenceLeaseNameId(context, entities);
			ValidateReferenceStatusId(context, entities);
			ValidateReferenceFormationNameId(context, entities);
		}

		internal static void ValidateReferenceSymbolId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			// Selects only entities that still have IsEntityValid set, have no loaded Symbol
			// object, carry a positive SymbolId, and whose change tracker holds an original value
			// for "SymbolId". An entity with the Symbol navigation set is not checked here,
			// because the id is not its only link. Where is deferred, so this filter runs again
			// each time the sequence is enumerated.
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.Symbol.IsNull() && e.SymbolId.IsNotNull() && e.SymbolId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("SymbolId"));

            // In unit-test mode the database lookup is skipped entirely, so no reference-id errors
            // are raised there.
            if(!context.Context.UnitTestMode)
				ValidateSymbolExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks all selected entities with one database query instead of one query per entity.
		/// </summary>
		internal static void ValidateSymbolExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			// Any() enumerates the deferred query from the caller; with no matching entities,
			// nothing is sent to the database.
			if (entities.Any())
			{
				// Duplicates are removed before the lookup. For example, entities with SymbolId 5,
				// 5 and 9 send the ids {5, 9}. The caller's filter already required SymbolId to be
				// non-null, which is why .Value is read here.
				var referenceIds = entities.Select(e => e.SymbolId.Value).Distinct();
				// Returns those of the given ids that exist in the database. Continuing the
				// example, if only 5 exists the result is {5}.
				var databaseIds = context.SymbolSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					// Each entity whose id is missing from the loaded set gets an
					// InvalidDataException naming "Borehole" and the field. In the example, only
					// the entity with SymbolId 9 is reported; both entities with 5 pass.
					if(!databaseIds.Contains(entity.SymbolId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "SymbolId")));
				}
			}
		}

		/// <summary>
		/// Same filter as the Symbol check, applied to ProducingFieldId, its ProducingField
		/// navigation and the "ProducingFieldId" original value.
		/// </summary>
		internal static void ValidateReferenceProducingFieldId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.ProducingField.IsNull() && e.ProducingFieldId.IsNotNull() && e.ProducingFieldId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("ProducingFieldId"));

            if(!context.Context.UnitTestMode)
				ValidateProducingFieldExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks the selected ids in one batch against ProducingFieldSet and reports each id that
		/// is not found.
		/// </summary>
		internal static void ValidateProducingFieldExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.ProducingFieldId.Value).Distinct();
				var databaseIds = context.ProducingFieldSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.ProducingFieldId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "ProducingFieldId")));
				}
			}
		}

		/// <summary>
		/// Filters on OriginalOperator and OriginalOperatorId, in the same way as the other
		/// reference checks.
		/// </summary>
		internal static void ValidateReferenceOriginalOperatorId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.OriginalOperator.IsNull() && e.OriginalOperatorId.IsNotNull() && e.OriginalOperatorId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("OriginalOperatorId"));

            if(!context.Context.UnitTestMode)
				ValidateOriginalOperatorExistence(context, clonedEntities);
		}

		internal static void ValidateOriginalOperatorExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.OriginalOperatorId.Value).Distinct();
				// The operator-style ids (original, previous and current operator) are resolved
				// against SharedNameBaseSet, not a set of their own.
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.OriginalOperatorId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "OriginalOperatorId")));
				}
			}
		}

		/// <summary>
		/// Filters on PreviousOperator and PreviousOperatorId; positive ids without a loaded object
		/// whose original value is tracked go on to the database check.
		/// </summary>
		internal static void ValidateReferencePreviousOperatorId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.PreviousOperator.IsNull() && e.PreviousOperatorId.IsNotNull() && e.PreviousOperatorId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("PreviousOperatorId"));

            if(!context.Context.UnitTestMode)
				ValidatePreviousOperatorExistence(context, clonedEntities);
		}

		/// <summary>
		/// Loads the distinct PreviousOperatorId values once and reports each entity whose id is
		/// not found.
		/// </summary>
		internal static void ValidatePreviousOperatorExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.PreviousOperatorId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.PreviousOperatorId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "PreviousOperatorId")));
				}
			}
		}

		/// <summary>
		/// Filters on Operator and OperatorId using the same four conditions and the tracked
		/// "OperatorId" original value.
		/// </summary>
		internal static void ValidateReferenceOperatorId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.Operator.IsNull() && e.OperatorId.IsNotNull() && e.OperatorId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("OperatorId"));

            if(!context.Context.UnitTestMode)
				ValidateOperatorExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks OperatorId against SharedNameBaseSet in a single lookup for all selected
		/// entities.
		/// </summary>
		internal static void ValidateOperatorExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.OperatorId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.OperatorId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "OperatorId")));
				}
			}
		}

		/// <summary>
		/// Filters on ProducingFormation and ProducingFormationId.
		/// </summary>
		internal static void ValidateReferenceProducingFormationId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.ProducingFormation.IsNull() && e.ProducingFormationId.IsNotNull() && e.ProducingFormationId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("ProducingFormationId"));

            if(!context.Context.UnitTestMode)
				ValidateProducingFormationExistence(context, clonedEntities);
		}

		/// <summary>
		/// Looks up ProducingFormationId in SharedNameBaseSet, the same set the operator ids use.
		/// </summary>
		internal static void ValidateProducingFormationExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.ProducingFormationId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.ProducingFormationId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "ProducingFormationId")));
				}
			}
		}

		/// <summary>
		/// Filters on LeaseName and LeaseNameId.
		/// </summary>
		internal static void ValidateReferenceLeaseNameId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.LeaseName.IsNull() && e.LeaseNameId.IsNotNull() && e.LeaseNameId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("LeaseNameId"));

            if(!context.Context.UnitTestMode)
				ValidateLeaseNameExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks LeaseNameId against SharedNameBaseSet and reports each entity whose id does not
		/// exist.
		/// </summary>
		internal static void ValidateLeaseNameExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.LeaseNameId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.LeaseNameId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "LeaseNameId")));
				}
			}
		}

		/// <summary>
		/// Filters on Status and StatusId.
		/// </summary>
		internal static void ValidateReferenceStatusId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.Status.IsNull() && e.StatusId.IsNotNull() && e.StatusId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("StatusId"));

            if(!context.Context.UnitTestMode)
				ValidateStatusExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks StatusId against SharedNameBaseSet in one batch.
		/// </summary>
		internal static void ValidateStatusExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.StatusId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.StatusId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "StatusId")));
				}
			}
		}

		/// <summary>
		/// Filters on FormationName and FormationNameId.
		/// </summary>
		internal static void ValidateReferenceFormationNameId(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			var clonedEntities = entities.Where(
				e => e.IsEntityValid && e.FormationName.IsNull() && e.FormationNameId.IsNotNull() && e.FormationNameId > 0 &&
					 e.ChangeTracker.OriginalValues.ContainsKey("FormationNameId"));

            if(!context.Context.UnitTestMode)
				ValidateFormationNameExistence(context, clonedEntities);
		}

		/// <summary>
		/// Checks FormationNameId against SharedNameBaseSet; unlike the parent checks, failures
		/// here use InvalidDataException.
		/// </summary>
		internal static void ValidateFormationNameExistence(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			if (entities.Any())
			{
				var referenceIds = entities.Select(e => e.FormationNameId.Value).Distinct();
				var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				foreach (var entity in entities)
				{
					if(!databaseIds.Contains(entity.FormationNameId.Value))
						ValidationErrorHandler(entity, new InvalidDataException(String.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Borehole", "FormationNameId")));
				}
			}
		}

		/// <summary>
		/// For Borehole, the only parent is Well.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			ValidateParentWell(context, entities);
		}

		/// <summary>
		///     This method will check to see if an entity has its parent properly assigned.
		/// </summary>
		/// <param name="context">
		///     The context.
		/// </param>
		/// <param name="entities">
		///     Enumerable of entities to validate.
		/// </param>
		internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<Borehole> entities)
		{
			// First pass, without the database: a Borehole that is not being deleted and has
			// neither a Well object nor a WellId above zero is reported as missing its parent. For
			// example, WellId 0 with Well null is reported here.
			foreach (var entity in from e in entities
								   where e.IsEntityValid
								   where
									   e.Well == null && e.ChangeTracker.State != ObjectState.Deleted &&
									   !(e.WellId > 0)
								   select e)
			{
                ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "Borehole")));
			}
			// Second pass, against the database: it is skipped in unit-test mode.
			if(!context.Context.UnitTestMode)
			{
				// Selects every valid, non-deleted Borehole without a loaded Well, whatever its
				// WellId, so the database confirms that the WellId actually exists. Entities that
				// are being deleted are never checked.
				var entitiesWithParents = entities.Where(e => e.IsEntityValid && e.Well == null && !(e.ChangeTracker.State == ObjectState.Deleted));
				ValidateWellExistence(context, entitiesWithParents);
			}
		}

		internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<Borehole> entitiesWithParents)
		{
			if (entitiesWithParents.Any())
			{
				// ToList materializes the distinct parent ids before the database call, so the
				// deferred filter is not run again to build the lookup.
				var parentIds = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
				var loadedIds = context.WellSet.LoadDatabaseIdsFromGivenIds(parentIds);
				foreach (var entity in entitiesWithParents)
				{
					// A WellId that is not in the loaded set gets the same MissingParentException
					// message as the first pass.
					if (!loadedIds.Contains(entity.WellId))
					{
                        ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "Borehole")));
					}
				}
			}
		}

		/// <summary>
		/// Same per-entity pattern as BasinName: each BoreholeEventTestType is checked separately,
		/// and errors are routed to ValidationErrorHandler.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeEventTestType> entities)
		{
			foreach (var entity in entities)
			{
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch(Exception e)
                {
                    ValidationErrorHandler(entity, e);
                }
				
			}
		}

		/// <summary>
		/// BoreholeFootage validation checks the parent Borehole, then natural-key uniqueness, then
		/// runs the integrity check per entity inside a try/catch.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			// Unlike Borehole, the integrity check runs one entity at a time, so one entity's
			// exception does not stop the others from being checked.
			foreach (var entity in entities)
			{
				try
				{
                    VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch (Exception e)
				{
					ValidationErrorHandler(entity, e);
				}
			}
		}

		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
		{
			ValidateParentBorehole(context, entities);
		}

		/// <summary>
		///     This method will check to see if an entity has its parent properly assigned.
		/// </summary>
		/// <param name="context">
		///     The context.
		/// </param>
		/// <param name="entities">
		///     Enumerable of entities to validate.
		/// </param>
		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entities)
		{
			// Same two-pass parent check as for Well, here for the Borehole parent: first entities
			// with no Borehole object and no BoreholeId above zero, then, outside unit-test mode,
			// a batch lookup of the BoreholeIds.
			foreach (var entity in from e in entities
								   where e.IsEntityValid
								   where
									   e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted &&
									   !(e.BoreholeId > 0)
								   select e)
			{
				ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BoreholeFootage")));
			}
			if(!context.Context.UnitTestMode)
			{
				var entitiesWithParents = entities.Where(e => e.IsEntityValid && e.Borehole == null && !(e.ChangeTracker.State == ObjectState.Deleted));
				ValidateBoreholeExistence(context, entitiesWithParents);
			}
		}

		/// <summary>
		/// Loads the distinct BoreholeIds once from BoreholeSet and reports each entity whose
		/// parent id does not exist.
		/// </summary>
		internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<BoreholeFootage> entitiesWithParents)
		{
			if (entitiesWithParents.Any())
			{
				var parentIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
				var loadedIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(parentIds);
				foreach (var entity in entitiesWithParents)
				{
					if (!loadedIds.Contains(entity.BoreholeId))
					{
						ValidationErrorHandler(entity, new MissingParentException(string.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "BoreholeFootage")));
					}
				}
			}
		}

		/// <summary>
		/// BoreholeLandingFootage follows the same sequence as BoreholeFootage: parent, natural
		/// key, then the integrity check per entity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
		{
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);
			foreach (var entity in entities)
			{
				try
				{
                    // Exceptions are caught per entity and recorded through
                    // ValidationErrorHandler, so the remaining entities are still checked.
                    VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch (Exception e)
				{
					ValidationErrorHandler(entity, e);
				}
			}
		}

		/// <summary>
		/// The only parent checked for BoreholeLandingFootage is Borehole.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<BoreholeLandingFootage> entities)
		{
            ValidateParentBorehole(context, entities);
		}

		#endregion
	}
}

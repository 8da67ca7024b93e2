/*
 * Checks batches of well-related entities before they are saved, and records each problem on the
 * entity at fault through ValidationErrorHandler so that one bad entity does not stop the batch.
 * Each ValidateSet overload first runs checks over the whole set, which differ by type: missing
 * parents, reference ids and natural key uniqueness. It then calls VerifyDatabaseIntegrityAuto on
 * every entity. The parent and reference checks share one pattern. They keep the entities still
 * marked valid whose navigation property is null, collect their distinct foreign key ids, and ask
 * LoadDatabaseIdsFromGivenIds which of those ids exist, using one call. Each entity whose id is
 * not returned is flagged. These existence lookups are skipped when the context reports
 * UnitTestMode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Exceptions;
using System.Collections;
using System.Data.Entity;
using System.Globalization;
using Callemex.Entities;

namespace Callemex.Entities.Data
{
	static internal partial class KingdomContextValidator
	{
	#region Well Validation

	/// <summary>
	/// Selects the Wells whose country reference needs checking. Each must still be valid, have no
	/// Country object attached, have a positive CountryId, and have an original CountryId value
	/// recorded in its change tracker. A Well with a Country object attached is not checked here.
	/// </summary>
	internal static void ValidateReferenceCountryId(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		// The query is deferred, so this filter runs again each time ValidateCountryExistence
		// enumerates the result.
		IEnumerable<Well> entitiesWithReferences = entities.Where(e => e.IsEntityValid)
															.Where(e => e.Country.IsNull() && e.CountryId.IsNotNull() && e.CountryId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CountryId"));

		// In UnitTestMode no lookup is made, so an unknown CountryId passes this check unflagged.
		if (!context.Context.UnitTestMode)
		{
			ValidateCountryExistence(context, entitiesWithReferences);
		}
	}

	/// <summary>
	/// Reads CountryId.Value without a null check, so every entity passed in must have a CountryId.
	/// The filter in ValidateReferenceCountryId ensures this.
	/// </summary>
	internal static void ValidateCountryExistence(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		// An empty input returns early and makes no database call.
		if (entities.Any())
		{
			// Distinct sends each id once. For Wells with CountryId 5, 5 and 7, the lookup gets
			// {5, 7}; if it returns only [5], just the Well with 7 is flagged.
			var ids = entities.Select(e => e.CountryId.Value).Distinct();
			List<int> databaseIds = context.CountrySet.LoadDatabaseIdsFromGivenIds(ids);
			// Errors are raised per entity, so several Wells sharing one unknown id each get their
			// own error.
			foreach (var e in entities)
			{
				if (!databaseIds.Contains(e.CountryId.Value))
					ValidationErrorHandler(
							e,
							new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Well", "CountryId")));
			}
		}
	}

	/// <summary>
	/// Uses the same selection rules as the country check, applied to State and StateId.
	/// </summary>
	internal static void ValidateReferenceStateId(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		IEnumerable<Well> entitiesWithReferences = entities.Where(e => e.IsEntityValid)
															.Where(e => e.State.IsNull() && e.StateId.IsNotNull() && e.StateId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("StateId"));

		if (!context.Context.UnitTestMode)
		{
			ValidateStateExistence(context, entitiesWithReferences);
		}
	}

	/// <summary>
	/// Works like ValidateCountryExistence, but queries StateSet and names StateId in the error
	/// message.
	/// </summary>
	internal static void ValidateStateExistence(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		if (entities.Any())
		{
			var ids = entities.Select(e => e.StateId.Value).Distinct();
			List<int> databaseIds = context.StateSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entities)
			{
				if (!databaseIds.Contains(e.StateId.Value))
					ValidationErrorHandler(
							e,
							new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Well", "StateId")));
			}
		}
	}

	/// <summary>
	/// Uses the same selection rules as the country check, applied to County and CountyId.
	/// </summary>
	internal static void ValidateReferenceCountyId(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		IEnumerable<Well> entitiesWithReferences = entities.Where(e => e.IsEntityValid)
															.Where(e => e.County.IsNull() && e.CountyId.IsNotNull() && e.CountyId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CountyId"));

		if (!context.Context.UnitTestMode)
		{
			ValidateCountyExistence(context, entitiesWithReferences);
		}
	}

	/// <summary>
	/// Works like ValidateCountryExistence, but queries CountySet and names CountyId in the error
	/// message.
	/// </summary>
	internal static void ValidateCountyExistence(KingdomContextWrapped context, IEnumerable<Well> entities)
	{
		if (entities.Any())
		{
			var ids = entities.Select(e => e.CountyId.Value).Distinct();
			List<int> databaseIds = context.CountySet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entities)
			{
				if (!databaseIds.Contains(e.CountyId.Value))
					ValidationErrorHandler(
							e,
							new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "Well", "CountyId")));
			}
		}
	}
	#endregion


	#region WellFootage Validation

	/// <summary>
	/// For WellFootage, the parent check runs first, then natural key uniqueness, then the
	/// integrity check for each entity.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellFootage> entities)
	{
		ValidateParentIdWhenParentIsNull(context, entities);
		ValidateNaturalKeyUniqueness(context, entities);

		foreach(var e in entities)
		{
			// Turns an exception from the integrity check into an error recorded on that entity
			// alone, so the loop carries on with the rest of the batch.
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}

	/// <summary>
	/// Well is the only parent checked for WellFootage.
	/// </summary>
	internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellFootage> entities)
	{
		ValidateParentWell(context, entities);
	}

	/// <summary>
	/// Checks the parent in two passes. The first needs no database access. The second checks the
	/// remaining ids against stored Wells.
	/// </summary>
	internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<WellFootage> entities)
	{
		// An entity that is not being deleted, has no Well attached and has a WellId of zero or
		// less has no way to reach a parent, so it is flagged without a query.
		foreach (var e in entities.Where(e => e.IsEntityValid)
									.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellId <= 0))
		{
			ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellFootage")));
		}


		// The second pass keeps every non-deleted entity without a Well object, whatever its
		// WellId, and passes them all to the database check.
		if (!context.Context.UnitTestMode)
		{
			// Select ones where the parent pointer is null, and the entity isn't being deleted
			// (for deleted entities, their parents might not exist in the database, since
			//    SubmitChanges deletes entities in the reverse order of their inserting)
			var entitiesWithParents = entities
								.Where(e => e.IsEntityValid)
								.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted);

			ValidateWellExistence(context, entitiesWithParents);
		}
	}

	/// <summary>
	/// Flags each WellFootage whose WellId is not among the Well ids found in the database. An
	/// empty input makes no query.
	/// </summary>
	internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<WellFootage> entitiesWithParents)
	{
		if (entitiesWithParents.Any())
		{
			// ToList materialises the distinct ids once, before they are handed to the lookup.
			var ids = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
			List<int> databaseIds = context.WellSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entitiesWithParents)
			{
				// WellId here is a plain int, unlike the nullable reference ids in the Well
				// region, so no .Value is needed.
				if (!databaseIds.Contains(e.WellId))
					ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellFootage")));
			}
		}
	}
	#endregion


	#region WellLocation Validation

	/// <summary>
	/// WellLocation has no parent or uniqueness checks here. It only gets the integrity check for
	/// each entity, with its exceptions recorded per entity.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellLocation> entities)
	{
		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}
	#endregion


	#region WellNEandOhio Validation

	/// <summary>
	/// For WellNEandOhio, the checks run in this order: parent Well, State and County references,
	/// natural key uniqueness, then the integrity check for each entity.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		ValidateParentIdWhenParentIsNull(context, entities);
		ValidateReferenceId(context, entities);
		ValidateNaturalKeyUniqueness(context, entities);

		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}

	/// <summary>
	/// The state check runs before the county check. Each call resolves to the WellNEandOhio
	/// overload because of the static type of entities.
	/// </summary>
	internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		ValidateReferenceStateId(context, entities);
		ValidateReferenceCountyId(context, entities);
	}

	/// <summary>
	/// Uses the same selection rules as the Well state check: valid, no State object, positive
	/// StateId, and an original StateId value recorded.
	/// </summary>
	internal static void ValidateReferenceStateId(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		IEnumerable<WellNEandOhio> entitiesWithReferences = entities.Where(e => e.IsEntityValid)
															.Where(e => e.State.IsNull() && e.StateId.IsNotNull() && e.StateId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("StateId"));

		if (!context.Context.UnitTestMode)
		{
			ValidateStateExistence(context, entitiesWithReferences);
		}
	}

	/// <summary>
	/// Matches the Well version, but names WellNEandOhio in the error message.
	/// </summary>
	internal static void ValidateStateExistence(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		if (entities.Any())
		{
			var ids = entities.Select(e => e.StateId.Value).Distinct();
			List<int> databaseIds = context.StateSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entities)
			{
				if (!databaseIds.Contains(e.StateId.Value))
					ValidationErrorHandler(
							e,
							new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "WellNEandOhio", "StateId")));
			}
		}
	}

	/// <summary>
	/// Uses the same selection rules as the Well county check, applied to WellNEandOhio.
	/// </summary>
	internal static void ValidateReferenceCountyId(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		IEnumerable<WellNEandOhio> entitiesWithReferences = entities.Where(e => e.IsEntityValid)
															.Where(e => e.County.IsNull() && e.CountyId.IsNotNull() && e.CountyId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("CountyId"));

		if (!context.Context.UnitTestMode)
		{
			ValidateCountyExistence(context, entitiesWithReferences);
		}
	}

	/// <summary>
	/// Queries CountySet once for the distinct CountyId values and flags each entity whose id was
	/// not returned.
	/// </summary>
	internal static void ValidateCountyExistence(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		if (entities.Any())
		{
			var ids = entities.Select(e => e.CountyId.Value).Distinct();
			List<int> databaseIds = context.CountySet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entities)
			{
				if (!databaseIds.Contains(e.CountyId.Value))
					ValidationErrorHandler(
							e,
							new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ReferenceIdInvalid, "WellNEandOhio", "CountyId")));
			}
		}
	}

	/// <summary>
	/// Well is the only parent checked for WellNEandOhio.
	/// </summary>
	internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		ValidateParentWell(context, entities);
	}

	/// <summary>
	/// Follows the same two-pass pattern as the WellFootage parent check, with WellNEandOhio named
	/// in the error message.
	/// </summary>
	internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entities)
	{
		foreach (var e in entities.Where(e => e.IsEntityValid)
									.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellId <= 0))
		{
			ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellNEandOhio")));
		}


		if (!context.Context.UnitTestMode)
		{
			// Select ones where the parent pointer is null, and the entity isn't being deleted
			// (for deleted entities, their parents might not exist in the database, since
			//    SubmitChanges deletes entities in the reverse order of their inserting)
			var entitiesWithParents = entities
								.Where(e => e.IsEntityValid)
								.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted);

			ValidateWellExistence(context, entitiesWithParents);
		}
	}

	/// <summary>
	/// Queries WellSet once for the distinct WellId values and flags each entity whose id was not
	/// returned.
	/// </summary>
	internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<WellNEandOhio> entitiesWithParents)
	{
		if (entitiesWithParents.Any())
		{
			var ids = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
			List<int> databaseIds = context.WellSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entitiesWithParents)
			{
				if (!databaseIds.Contains(e.WellId))
					ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellNEandOhio")));
			}
		}
	}
	#endregion


	#region WellOffshore Validation

	/// <summary>
	/// For WellOffshore, the parent check runs first, then natural key uniqueness, then the
	/// integrity check for each entity. No reference ids are checked.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellOffshore> entities)
	{
		ValidateParentIdWhenParentIsNull(context, entities);
		ValidateNaturalKeyUniqueness(context, entities);

		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}

	/// <summary>
	/// Well is the only parent checked for WellOffshore.
	/// </summary>
	internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellOffshore> entities)
	{
		ValidateParentWell(context, entities);
	}

	/// <summary>
	/// Follows the same two-pass pattern as the WellFootage parent check, with WellOffshore named
	/// in the error message.
	/// </summary>
	internal static void ValidateParentWell(KingdomContextWrapped context, IEnumerable<WellOffshore> entities)
	{
		foreach (var e in entities.Where(e => e.IsEntityValid)
									.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellId <= 0))
		{
			ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellOffshore")));
		}


		if (!context.Context.UnitTestMode)
		{
			// Select ones where the parent pointer is null, and the entity isn't being deleted
			// (for deleted entities, their parents might not exist in the database, since
			//    SubmitChanges deletes entities in the reverse order of their inserting)
			var entitiesWithParents = entities
								.Where(e => e.IsEntityValid)
								.Where(e => e.Well == null && e.ChangeTracker.State != ObjectState.Deleted);

			ValidateWellExistence(context, entitiesWithParents);
		}
	}

	/// <summary>
	/// Queries WellSet once for the distinct WellId values and flags each entity whose id was not
	/// returned.
	/// </summary>
	internal static void ValidateWellExistence(KingdomContextWrapped context, IEnumerable<WellOffshore> entitiesWithParents)
	{
		if (entitiesWithParents.Any())
		{
			var ids = entitiesWithParents.Select(e => e.WellId).Distinct().ToList();
			List<int> databaseIds = context.WellSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entitiesWithParents)
			{
				if (!databaseIds.Contains(e.WellId))
					ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Well", "WellOffshore")));
			}
		}
	}
	#endregion


	#region WellOperator Validation

	/// <summary>
	/// WellOperator only gets the integrity check for each entity, with exceptions recorded per
	/// entity.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellOperator> entities)
	{
		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}
	#endregion


	#region WellPlan Validation

	/// <summary>
	/// For WellPlan, only the parent check runs before the integrity check for each entity. There
	/// is no uniqueness check.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellPlan> entities)
	{
		ValidateParentIdWhenParentIsNull(context, entities);

		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}

	/// <summary>
	/// Borehole is the only parent checked for WellPlan.
	/// </summary>
	internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellPlan> entities)
	{
		ValidateParentBorehole(context, entities);
	}

	/// <summary>
	/// The parent here is a Borehole, and the key compared is the WellPlan's own Id rather than a
	/// separate foreign key property.
	/// </summary>
	internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<WellPlan> entities)
	{
		// A plan with no Borehole attached, not being deleted, and an Id of zero or less is
		// flagged without a query.
		foreach (var e in entities.Where(e => e.IsEntityValid)
									.Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && e.Id <= 0))
		{
			ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "WellPlan")));
		}


		if (!context.Context.UnitTestMode)
		{
			// Select ones where the parent pointer is null, and the entity isn't being deleted
			// (for deleted entities, their parents might not exist in the database, since
			//    SubmitChanges deletes entities in the reverse order of their inserting)
			var entitiesWithParents = entities
								.Where(e => e.IsEntityValid)
								.Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);

			ValidateBoreholeExistence(context, entitiesWithParents);
		}
	}

	/// <summary>
	/// Sends the plans' distinct Id values to BoreholeSet. A plan passes when a Borehole with the
	/// same Id exists.
	/// </summary>
	internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<WellPlan> entitiesWithParents)
	{
		if (entitiesWithParents.Any())
		{
			var ids = entitiesWithParents.Select(e => e.Id).Distinct().ToList();
			List<int> databaseIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entitiesWithParents)
			{
				if (!databaseIds.Contains(e.Id))
					ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "Borehole", "WellPlan")));
			}
		}
	}
	#endregion


	#region WellPlanPoint Validation

	/// <summary>
	/// For WellPlanPoint, only the parent check runs before the integrity check for each entity.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities)
	{
		ValidateParentIdWhenParentIsNull(context, entities);

		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}

	/// <summary>
	/// WellPlan is the only parent checked for WellPlanPoint.
	/// </summary>
	internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities)
	{
		ValidateParentWellPlan(context, entities);
	}

	/// <summary>
	/// Follows the same two-pass pattern, keyed on the WellPlan navigation and WellPlanId.
	/// </summary>
	internal static void ValidateParentWellPlan(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entities)
	{
		foreach (var e in entities.Where(e => e.IsEntityValid)
									.Where(e => e.WellPlan == null && e.ChangeTracker.State != ObjectState.Deleted && e.WellPlanId <= 0))
		{
			ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "WellPlan", "WellPlanPoint")));
		}


		if (!context.Context.UnitTestMode)
		{
			// Select ones where the parent pointer is null, and the entity isn't being deleted
			// (for deleted entities, their parents might not exist in the database, since
			//    SubmitChanges deletes entities in the reverse order of their inserting)
			var entitiesWithParents = entities
								.Where(e => e.IsEntityValid)
								.Where(e => e.WellPlan == null && e.ChangeTracker.State != ObjectState.Deleted);

			ValidateWellPlanExistence(context, entitiesWithParents);
		}
	}

	/// <summary>
	/// Queries WellPlanSet once for the distinct WellPlanId values and flags each point whose id
	/// was not returned.
	/// </summary>
	internal static void ValidateWellPlanExistence(KingdomContextWrapped context, IEnumerable<WellPlanPoint> entitiesWithParents)
	{
		if (entitiesWithParents.Any())
		{
			var ids = entitiesWithParents.Select(e => e.WellPlanId).Distinct().ToList();
			List<int> databaseIds = context.WellPlanSet.LoadDatabaseIdsFromGivenIds(ids);
			foreach (var e in entitiesWithParents)
			{
				if (!databaseIds.Contains(e.WellPlanId))
					ValidationErrorHandler(e, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Properties.Resources.MissingParentEntity, "WellPlan", "WellPlanPoint")));
			}
		}
	}
	#endregion


	#region WellSubset Validation

	/// <summary>
	/// WellSubset gets a natural key uniqueness check and then the integrity check for each entity.
	/// There is no parent or reference check.
	/// </summary>
	internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<WellSubset> entities)
	{
		ValidateNaturalKeyUniqueness(context, entities);

		foreach(var e in entities)
		{
			try
			{
				VerifyDatabaseIntegrityAuto(context, e);
			}
			catch(Exception ex)
			{
				ValidationErrorHandler(e, ex);
			}
		}
	}
	#endregion
}
}

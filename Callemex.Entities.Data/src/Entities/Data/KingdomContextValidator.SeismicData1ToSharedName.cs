using System.Collections.Generic;
using System.Globalization;
using System;
using Callemex.Data.Objects;
using Callemex.Entities.Data.Properties;
using System.Linq;
#pragma warning disable 108, 114

namespace Callemex.Entities.Data
{
	/// <summary>
	/// Partial context that adds property value validation.
	/// </summary>
	internal static partial class KingdomContextValidator
	{
		#region RuleTextSetting

		/// <summary>
		/// Flags new RuleTextSetting records that have neither a RuleFeature object nor a positive
		/// key. When the context is not in unit-test mode, it then checks candidate parent keys
		/// against the database and makes sure modified records keep their parent key. Every
		/// failure goes to ValidationErrorHandler, not out as an exception.
		/// </summary>
		internal static void ValidateParentRuleFeature(KingdomContextWrapped context,
													   IEnumerable<RuleTextSetting> entities)
		{

			// Check for any child RuleTextSettings whose RuleFeature has not been set.
			foreach (RuleTextSetting rulefeature in from e in entities
			                                         where e.IsEntityValid
			         								 where e.RuleFeature == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.Id > 0)
													select e)
			{
				// The associated RuleTextSetting has been marked as invalid since there is no connection to
				// the parent RuleFeature.
				ValidationErrorHandler(rulefeature, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "RuleFeature",
															"RuleTextSetting")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var ruleTextSettingsWithRuleFeatureIds = from e in entities
			         							 where e.IsEntityValid
			         							 where e.RuleFeature == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// This query is deferred. It runs again each time ValidateRuleFeatureExistence
				// enumerates it, so IsEntityValid is read afresh at that point. Records flagged by
				// the loop above drop out here only if the handler clears IsEntityValid.
				ValidateRuleFeatureExistence(context, ruleTextSettingsWithRuleFeatureIds);

				// Check that changed child entities do not have the parent key reference changed
				foreach (RuleTextSetting ruletextsetting in from e in entities
			         							 where e.IsEntityValid
			         							 where e.ChangeTracker.State == ObjectState.Modified
													select e)
				{
					// Mark entity as invalid if the parent that is extracted from the database is different from the one
					// in the entity.
					ruletextsetting.ParentIdCanNotBeModified(ruletextsetting.Id, "Id", "RuleFeature", ValidationErrorHandler);
				}
			}
		}

		/// <summary>
		/// Loads, in one call, which of the given parent keys exist in the RuleFeature table, then
		/// flags every child whose key is not among them. An empty input returns before the
		/// database is touched.
		/// </summary>
		internal static void ValidateRuleFeatureExistence(KingdomContextWrapped context,
		                                           IEnumerable<RuleTextSetting> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.Id).Distinct().ToList();
			// The keys are de-duplicated first, so each parent is looked up once. For example,
			// children with keys 7, 7 and 9 send only [7, 9].
			var existingParents = context.RuleFeatureSet.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				// This compares the key that was sent in the query, so a child is flagged exactly
				// when its own key came back absent.
				if(!existingParents.Contains(entity.Id))
				{
					// Each child with a missing parent is reported on its own, so several children
					// of one absent parent each get their own error.
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "RuleFeature",
															"RuleTextSetting")));
				}
			}
		}

		#endregion

		#region SeismicData1

		/// <summary>
		/// Checks run in a fixed order: parent checks, then natural-key uniqueness, then each
		/// record's database integrity. Earlier steps may already have flagged a record before the
		/// per-record step sees it.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData1> entities)
		{
			// Parent checks look only at records that are still valid and not deleted. A deleted
			// record needs no parent.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			// Each record is checked on its own, inside its own try block.
			foreach (var entity in entities)
			{
				// Any exception from the integrity check is routed to the handler for that one
				// record. The loop then carries on, so one bad record does not stop the rest of
				// the set from being checked.
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		/// <summary>
		/// Wrapper so that ValidateSet can call the parent check in the same way for every type
		/// that has one. SeismicData1 has a single parent, Survey.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData1> entities)
		{
			// Survey is the only parent checked for SeismicData1.
			ValidateParentSurvey(context, entities);
		}
		/// <summary>
		/// A record passes the first check if either the Survey object is attached or SurveyId is
		/// positive. A zero or negative key with no object counts as missing.
		/// </summary>
		internal static void ValidateParentSurvey(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData1> entities)
		{

			// Check for any child SeismicData1s whose Survey has not been set.
			foreach (SeismicData1 survey in from e in entities
			                                         where e.IsEntityValid
			         								 where e.Survey == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SurveyId > 0)
													select e)
			{
				// The associated SeismicData1 has been marked as invalid since there is no connection to
				// the parent Survey.
				ValidationErrorHandler(survey, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "Survey",
															"SeismicData1")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData1sWithSurveyIds = from e in entities
			         							 where e.IsEntityValid
			         							 where e.Survey == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// In unit-test mode this database lookup is skipped, so only the in-memory check
				// above applies.
				ValidateSurveyExistence(context, seismicData1sWithSurveyIds);
			}
		}

		/// <summary>
		/// Same approach as the other existence checks, here against SurveySet and keyed by
		/// SurveyId.
		/// </summary>
		internal static void ValidateSurveyExistence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData1> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SurveyId).Distinct().ToList();
			// One round trip covers the whole set of distinct SurveyId values.
			var existingParents = context.SurveySet.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				// A child whose SurveyId is not in the loaded list is reported as missing its
				// parent.
				if(!existingParents.Contains(entity.SurveyId))
				{
					// The message names the parent type first and the child type second, in the
					// order the resource string's placeholders take them.
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "Survey",
															"SeismicData1")));
				}
			}
		}

		#endregion

		#region SeismicData2

		/// <summary>
		/// Same order as the other sets: parent, then natural key, then each record's integrity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData2> entities)
		{
			// SeismicData2 checks its single parent, SeismicData1.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			// Exceptions are caught one record at a time so that the loop never stops early.
			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		/// <summary>
		/// Wrapper for the SeismicData1 parent check.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData2> entities)
		{
			ValidateParentSeismicData1(context, entities);
		}
		/// <summary>
		/// A record counts as linked when the SeismicData1 object is set or SeismicData1Id is
		/// positive.
		/// </summary>
		internal static void ValidateParentSeismicData1(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData2> entities)
		{

			// Check for any child SeismicData2s whose SeismicData1 has not been set.
			foreach (SeismicData2 seismicdata1 in from e in entities
			                                         where e.IsEntityValid
			         								 where e.SeismicData1 == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SeismicData1Id > 0)
													select e)
			{
				// The associated SeismicData2 has been marked as invalid since there is no connection to
				// the parent SeismicData1.
				ValidationErrorHandler(seismicdata1, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData2")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData2sWithSeismicData1Ids = from e in entities
			         							 where e.IsEntityValid
			         							 where e.SeismicData1 == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// The database lookup is skipped in unit-test mode.
				ValidateSeismicData1Existence(context, seismicData2sWithSeismicData1Ids);
			}
		}

		/// <summary>
		/// Looks up the distinct SeismicData1Id values in SeismicData1Set and flags children whose
		/// key is absent.
		/// </summary>
		internal static void ValidateSeismicData1Existence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData2> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SeismicData1Id).Distinct().ToList();
			var existingParents = context.SeismicData1Set.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				if(!existingParents.Contains(entity.SeismicData1Id))
				{
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData2")));
				}
			}
		}

		#endregion

		#region SeismicData2D

		/// <summary>
		/// Parent checks come before natural-key uniqueness and the per-record integrity check.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData2D> entities)
		{
			// The parent checked here is SeismicLine2D.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData2D> entities)
		{
			ValidateParentSeismicLine2D(context, entities);
		}
		/// <summary>
		/// The in-memory test looks at the SeismicLine2D object together with the SurveyId value.
		/// </summary>
		internal static void ValidateParentSeismicLine2D(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData2D> entities)
		{

			// Check for any child SeismicData2Ds whose SeismicLine2D has not been set.
			foreach (SeismicData2D seismicline2d in from e in entities
			                                         where e.IsEntityValid
			         								 where e.SeismicLine2D == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SurveyId > 0)
													select e)
			{
				// The associated SeismicData2D has been marked as invalid since there is no connection to
				// the parent SeismicLine2D.
				ValidationErrorHandler(seismicline2d, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicLine2D",
															"SeismicData2D")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData2DsWithSeismicLine2DIds = from e in entities
			         							 where e.IsEntityValid
			         							 where e.SeismicLine2D == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// This runs only outside unit-test mode.
				ValidateSeismicLine2DExistence(context, seismicData2DsWithSeismicLine2DIds);
			}
		}

		/// <summary>
		/// Sends the distinct SurveyId values to SeismicLine2DSet and flags children whose value is
		/// not returned.
		/// </summary>
		internal static void ValidateSeismicLine2DExistence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData2D> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SurveyId).Distinct().ToList();
			var existingParents = context.SeismicLine2DSet.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				if(!existingParents.Contains(entity.SurveyId))
				{
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicLine2D",
															"SeismicData2D")));
				}
			}
		}

		#endregion

		#region SeismicData3

		/// <summary>
		/// Same order: parent, then natural key, then each record's integrity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData3> entities)
		{
			// SeismicData3 checks its single parent, SeismicData1.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData3> entities)
		{
			ValidateParentSeismicData1(context, entities);
		}
		/// <summary>
		/// A record counts as linked when the SeismicData1 object is set or SeismicData1Id is
		/// positive.
		/// </summary>
		internal static void ValidateParentSeismicData1(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData3> entities)
		{

			// Check for any child SeismicData3s whose SeismicData1 has not been set.
			foreach (SeismicData3 seismicdata1 in from e in entities
			                                         where e.IsEntityValid
			         								 where e.SeismicData1 == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SeismicData1Id > 0)
													select e)
			{
				// The associated SeismicData3 has been marked as invalid since there is no connection to
				// the parent SeismicData1.
				ValidationErrorHandler(seismicdata1, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData3")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData3sWithSeismicData1Ids = from e in entities
			         							 where e.IsEntityValid
			         							 where e.SeismicData1 == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// The database lookup is skipped in unit-test mode.
				ValidateSeismicData1Existence(context, seismicData3sWithSeismicData1Ids);
			}
		}

		/// <summary>
		/// Looks up the distinct SeismicData1Id values in SeismicData1Set and flags children whose
		/// key is absent.
		/// </summary>
		internal static void ValidateSeismicData1Existence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData3> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SeismicData1Id).Distinct().ToList();
			var existingParents = context.SeismicData1Set.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				if(!existingParents.Contains(entity.SeismicData1Id))
				{
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData3")));
				}
			}
		}

		#endregion

		#region SeismicData3D

		/// <summary>
		/// This set runs the parent check and the per-record integrity check, with no natural-key
		/// uniqueness step.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData3D> entities)
		{
			// The parent checked here is SeismicSurvey3D.
			ValidateParentIdWhenParentIsNull(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData3D> entities)
		{
			ValidateParentSeismicSurvey3D(context, entities);
		}
		/// <summary>
		/// The in-memory test looks at the SeismicSurvey3D object together with SurveyId.
		/// </summary>
		internal static void ValidateParentSeismicSurvey3D(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData3D> entities)
		{

			// Check for any child SeismicData3Ds whose SeismicSurvey3D has not been set.
			foreach (SeismicData3D seismicsurvey3d in from e in entities
			                                         where e.IsEntityValid
			         								 where e.SeismicSurvey3D == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SurveyId > 0)
													select e)
			{
				// The associated SeismicData3D has been marked as invalid since there is no connection to
				// the parent SeismicSurvey3D.
				ValidationErrorHandler(seismicsurvey3d, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicSurvey3D",
															"SeismicData3D")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData3DsWithSeismicSurvey3DIds = from e in entities
			         							 where e.IsEntityValid
			         							 where e.SeismicSurvey3D == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// This runs only outside unit-test mode.
				ValidateSeismicSurvey3DExistence(context, seismicData3DsWithSeismicSurvey3DIds);
			}
		}

		/// <summary>
		/// Sends the distinct SurveyId values to SeismicSurvey3DSet and flags children whose value
		/// is not returned.
		/// </summary>
		internal static void ValidateSeismicSurvey3DExistence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData3D> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SurveyId).Distinct().ToList();
			var existingParents = context.SeismicSurvey3DSet.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				if(!existingParents.Contains(entity.SurveyId))
				{
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicSurvey3D",
															"SeismicData3D")));
				}
			}
		}

		#endregion

		#region SeismicData4

		/// <summary>
		/// Same order: parent, then natural key, then each record's integrity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicData4> entities)
		{
			// SeismicData4 checks its single parent, SeismicData1.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SeismicData4> entities)
		{
			ValidateParentSeismicData1(context, entities);
		}
		/// <summary>
		/// A record counts as linked when the SeismicData1 object is set or SeismicData1Id is
		/// positive.
		/// </summary>
		internal static void ValidateParentSeismicData1(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData4> entities)
		{

			// Check for any child SeismicData4s whose SeismicData1 has not been set.
			foreach (SeismicData4 seismicdata1 in from e in entities
			                                         where e.IsEntityValid
			         								 where e.SeismicData1 == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.SeismicData1Id > 0)
													select e)
			{
				// The associated SeismicData4 has been marked as invalid since there is no connection to
				// the parent SeismicData1.
				ValidationErrorHandler(seismicdata1, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData4")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var seismicData4sWithSeismicData1Ids = from e in entities
			         							 where e.IsEntityValid
			         							 where e.SeismicData1 == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// The database lookup is skipped in unit-test mode.
				ValidateSeismicData1Existence(context, seismicData4sWithSeismicData1Ids);
			}
		}

		/// <summary>
		/// Looks up the distinct SeismicData1Id values in SeismicData1Set and flags children whose
		/// key is absent.
		/// </summary>
		internal static void ValidateSeismicData1Existence(KingdomContextWrapped context,
		                                           IEnumerable<SeismicData4> entitiesWithParents)
		{
			// No need to carry on if no entities were queried.
			if (!entitiesWithParents.Any())
				return;

			// Find out the entities that have parents that do not already exist
			var parentKeys = entitiesWithParents.Select(e => e.SeismicData1Id).Distinct().ToList();
			var existingParents = context.SeismicData1Set.LoadDatabaseIdsFromGivenIds(parentKeys);
			
			// Flag the missing parents as Invalid
			foreach (var entity in entitiesWithParents)
			{
				if(!existingParents.Contains(entity.SeismicData1Id))
				{
					ValidationErrorHandler(entity, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "SeismicData1",
															"SeismicData4")));
				}
			}
		}

		#endregion

		#region SeismicLine2D

		/// <summary>
		/// SeismicLine2D has no parent check here. Only natural-key uniqueness and the per-record
		/// integrity check run.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicLine2D> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		#endregion

		#region SeismicSurvey3D

		/// <summary>
		/// SeismicSurvey3D has no parent check here. Only natural-key uniqueness and the per-record
		/// integrity check run.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicSurvey3D> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		#endregion

		#region SeismicType

		/// <summary>
		/// SeismicType has no parent check here. Only natural-key uniqueness and the per-record
		/// integrity check run.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SeismicType> entities)
		{
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		#endregion

		#region SharedName

		/// <summary>
		/// Same order: parent, then natural key, then each record's integrity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SharedName> entities)
		{
			// SharedName checks its single parent, Namespace.
			ValidateParentIdWhenParentIsNull(context, entities);
			ValidateNaturalKeyUniqueness(context, entities);

			foreach (var entity in entities)
			{
				try
				{
					// Mark entity as invalid if it does not pass validation
					VerifyDatabaseIntegrityAuto(context, entity);
				}
				catch(Exception e)
				{
					// Fires event handler to handle managing how to report or remove invalid entities.
					ValidationErrorHandler(entity, e);
				}
			}
		}

		/// <summary>
		/// Wrapper for the Namespace parent check.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SharedName> entities)
		{
			ValidateParentNamespace(context, entities);
		}
		/// <summary>
		/// A record counts as linked when the Namespace object is set or NamespaceId is positive.
		/// </summary>
		internal static void ValidateParentNamespace(KingdomContextWrapped context,
		                                           IEnumerable<SharedName> entities)
		{

			// Check for any child SharedNames whose Namespace has not been set.
			foreach (SharedName _namespace in from e in entities
			                                         where e.IsEntityValid
			         								 where e.Namespace == null
										 				&& e.ChangeTracker.State != ObjectState.Deleted
														&& !(e.NamespaceId > 0)
													select e)
			{
				// The associated SharedName has been marked as invalid since there is no connection to
				// the parent Namespace.
				ValidationErrorHandler(_namespace, new Callemex.Exceptions.MissingParentException(
													string.Format(CultureInfo.CurrentUICulture,
															Resources.MissingParentEntity, "Namespace",
															"SharedName")));
			}

			// Only attempt to check database only when not in a unit test
			if(!context.Context.UnitTestMode)
			{
				// Validate any Parent entities that might exist in database for children entities with foreign key values identified
				var sharedNamesWithNamespaceIds = from e in entities
			         							 where e.IsEntityValid
			         							 where e.Namespace == null
														&& e.ChangeTracker.State != ObjectState.Deleted
													select e;
				// This runs only outside unit-test mode and goes through
				// ValidateNamespaceExistence.
				ValidateNamespaceExistence(context, sharedNamesWithNamespaceIds);
			}
		}

		#endregion

	}
}

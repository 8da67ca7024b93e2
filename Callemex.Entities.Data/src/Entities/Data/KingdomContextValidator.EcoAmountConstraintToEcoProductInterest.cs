/*
 * Checks batches of tracked entities for broken references. Each ValidateSet overload may first
 * run a parent check (or, for EcoCase, a natural-key uniqueness check), then calls
 * VerifyDatabaseIntegrityAuto on every entity. Parent and reference checks look only at valid
 * entities whose navigation property is null. Ids that are zero or negative are reported at once.
 * Outside UnitTestMode, the distinct foreign-key values are sent in one
 * LoadDatabaseIdsFromGivenIds lookup on the matching set, and each entity whose id comes back
 * missing is reported. Problems reach ValidationErrorHandler as exceptions paired with the entity,
 * so one pass can flag many entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using System.Globalization;
using Callemex;
using Callemex.Entities;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
	internal static partial class KingdomContextValidator
	{
		/// <summary>
		/// Reads ShowTypeId.Value for every entity passed in, so each one needs a ShowTypeId set.
		/// The ids are checked against SharedNameBaseSet, and any id the lookup does not return
		/// gets an InvalidDataException naming DrillShow and ShowTypeId.
		/// </summary>
		internal static void ValidateShowTypeExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   	
 			// An empty input skips the database lookup. The sequence is then enumerated again by
 			// Select and by the foreach, so a lazy query passed in is evaluated more than once.
 			if (entities.Any())  
			{	
				// Distinct keeps the lookup to one entry per id: entities with ids 5, 5 and 9 send
				// only {5, 9}.
				var distinctFKValues =  entities
				.Select(e => e.ShowTypeId.Value)
				.Distinct();

				// The result is treated as the subset of the given ids that exist. Anything absent
				// from it counts as an invalid reference.
				var existingFKValues = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctFKValues);
								
				foreach (var e in entities)
				{   
				// With the lookup returning {5}, both entities holding 5 pass and the one holding
				// 9 gets the error.
				if (!existingFKValues.Contains(e.ShowTypeId.Value)) 
				{
					ValidationErrorHandler(e, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "ShowTypeId")));
				}
				}
			}
		}
		/// <summary>
		/// Selects valid DrillShows whose Quality object is not attached but whose QualityId is a
		/// positive value with an original value recorded under "QualityId". Only those ids are
		/// checked for existence, so unchanged references are not looked up again.
		/// </summary>
		internal static void ValidateReferenceQualityId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   
			// The Where chain is lazy, so these conditions are evaluated only when
			// ValidateQualityExistence enumerates the sequence. If that call is skipped, they are
			// never evaluated.
			var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => 
				e.Quality.IsNull() && e.QualityId.IsNotNull() && e.QualityId > 0 &&
    			e.ChangeTracker.OriginalValues.ContainsKey("QualityId"));

			// In UnitTestMode no database lookup is made and the selected entities are not
			// reported at all.
			if (!context.Context.UnitTestMode)
			{
				ValidateQualityExistence(context, changedEntities);
			}
		}
		/// <summary>
		/// Same pattern as the ShowType check, applied to QualityId and SharedNameBaseSet. The
		/// caller's filter guarantees QualityId has a value before .Value is read.
		/// </summary>
		internal static void ValidateQualityExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   	
 			if (entities.Any())  
			{	
				var distinctFKValues =  entities
				.Select(e => e.QualityId.Value)
				.Distinct();

				var existingFKValues = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctFKValues);
								
				foreach (var e in entities)
				{   
				if (!existingFKValues.Contains(e.QualityId.Value)) 
				{
					ValidationErrorHandler(e, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "QualityId")));
				}
				}
			}
		}
		/// <summary>
		/// Same selection as the Quality check, applied to ChloridesChange and ChloridesChangeId.
		/// </summary>
		internal static void ValidateReferenceChloridesChangeId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   
			var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => 
				e.ChloridesChange.IsNull() && e.ChloridesChangeId.IsNotNull() && e.ChloridesChangeId > 0 &&
    			e.ChangeTracker.OriginalValues.ContainsKey("ChloridesChangeId"));

			if (!context.Context.UnitTestMode)
			{
				ValidateChloridesChangeExistence(context, changedEntities);
			}
		}
		/// <summary>
		/// Looks up the distinct ChloridesChangeId values in SharedNameBaseSet and reports each
		/// DrillShow whose id is not returned.
		/// </summary>
		internal static void ValidateChloridesChangeExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   	
 			if (entities.Any())  
			{	
				var distinctFKValues =  entities
				.Select(e => e.ChloridesChangeId.Value)
				.Distinct();

				var existingFKValues = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctFKValues);
								
				foreach (var e in entities)
				{   
				if (!existingFKValues.Contains(e.ChloridesChangeId.Value)) 
				{
					ValidationErrorHandler(e, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "ChloridesChangeId")));
				}
				}
			}
		}
		/// <summary>
		/// Same selection as the Quality check, applied to ChromaAnalysis and ChromaAnalysisId.
		/// </summary>
		internal static void ValidateReferenceChromaAnalysisId(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   
			var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => 
				e.ChromaAnalysis.IsNull() && e.ChromaAnalysisId.IsNotNull() && e.ChromaAnalysisId > 0 &&
    			e.ChangeTracker.OriginalValues.ContainsKey("ChromaAnalysisId"));

			if (!context.Context.UnitTestMode)
			{
				ValidateChromaAnalysisExistence(context, changedEntities);
			}
		}
		/// <summary>
		/// Looks up the distinct ChromaAnalysisId values in SharedNameBaseSet and reports each
		/// DrillShow whose id is not returned.
		/// </summary>
		internal static void ValidateChromaAnalysisExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   	
 			if (entities.Any())  
			{	
				var distinctFKValues =  entities
				.Select(e => e.ChromaAnalysisId.Value)
				.Distinct();

				var existingFKValues = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(distinctFKValues);
								
				foreach (var e in entities)
				{   
				if (!existingFKValues.Contains(e.ChromaAnalysisId.Value)) 
				{
					ValidationErrorHandler(e, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Data.Properties.Resources.ReferenceIdInvalid, "DrillShow", "ChromaAnalysisId")));
				}
				}
			}
		}
		/// <summary>
		/// For DrillShow the only required parent is Borehole, so this just forwards to that check.
		/// Overload resolution on the entity type picks the right parent check for each
		/// ValidateSet.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{   
			ValidateParentBorehole(context, entities);
		}
		/// <summary>
		/// Runs in two stages. First, a non-deleted entity with no Borehole object and a BoreholeId
		/// of zero or below is reported straight away. Then, outside UnitTestMode, every
		/// non-deleted entity without a Borehole object has its id checked against the database.
		/// </summary>
		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<DrillShow> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted && (e.BoreholeId == default(int)|| e.BoreholeId < 0));
			// This stage runs even in UnitTestMode, because it needs no database access.
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillShow")));
			}

			if (!context.Context.UnitTestMode)
			{
				// This query is enumerated after the loop above has run, so its IsEntityValid
				// filter sees whatever state those reports left. It also covers entities with
				// positive BoreholeId values that stage one skipped.
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateBoreholeExistence(context, changedEntities);
			}

		}	
	    /// <summary>
	    /// Each entity's BoreholeId is checked against BoreholeSet. Any id not returned means the
	    /// parent row is absent, and the entity gets a MissingParentException naming Borehole and
	    /// DrillShow.
	    /// </summary>
	    internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<DrillShow> entitiesWithParents)
		{   	
 			if (entitiesWithParents.Any())  
			{	
				var distinctFKValues =  entitiesWithParents
				.Select(e => e.BoreholeId)
				.Distinct().ToList();

				// ToList materializes the returned ids once, before the per-entity Contains
				// checks.
				var existingFKValues = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(distinctFKValues).ToList();
								
				foreach (var e in entitiesWithParents) 
				{   
				if (!existingFKValues.Contains(e.BoreholeId)) 
				{
					ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Borehole", "DrillShow")));
				}
				}
			}
		}
		/// <summary>
		/// EcoAmountConstraint has no parent or uniqueness check here, so only the per-entity
		/// integrity verification runs.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoAmountConstraint> entities)
		{   
			var itemsWithIntegrityErrors = entities;            
			// The variable is the unfiltered input, so every entity is verified, including ones
			// already flagged invalid.
			foreach (var entity in itemsWithIntegrityErrors)
			{
				// Any exception from VerifyDatabaseIntegrityAuto is caught per entity and passed
				// on with that entity, so one failure does not stop the rest from being checked.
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

		/// <summary>
		/// Runs the Scenario parent check over the whole set first, then the per-entity integrity
		/// verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapex> entities)
		{ 
			ValidateParentIdWhenParentIsNull(context, entities);
		
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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
		/// <summary>
		/// EcoCapex needs a Scenario parent.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapex> entities)
		{   
			ValidateParentScenario(context, entities);
		}
		/// <summary>
		/// Uses the same two-stage rule as the Borehole check: a missing Scenario with a ScenarioId
		/// of zero or below is reported at once, and the database existence check runs only outside
		/// UnitTestMode.
		/// </summary>
		internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapex> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted && (e.ScenarioId == default(int)|| e.ScenarioId < 0));
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Scenario", "EcoCapex")));
			}

			if (!context.Context.UnitTestMode)
			{
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateScenarioExistence(context, changedEntities);
			}

		}	
	    /// <summary>
	    /// ScenarioId values are looked up in EcoScenarioSet. Each EcoCapex whose id is not
	    /// returned gets a MissingParentException naming Scenario and EcoCapex.
	    /// </summary>
	    internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapex> entitiesWithParents)
		{   	
 			if (entitiesWithParents.Any())  
			{	
				var distinctFKValues =  entitiesWithParents
				.Select(e => e.ScenarioId)
				.Distinct().ToList();

				var existingFKValues = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(distinctFKValues).ToList();
								
				foreach (var e in entitiesWithParents) 
				{   
				if (!existingFKValues.Contains(e.ScenarioId)) 
				{
					ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Scenario", "EcoCapex")));
				}
				}
			}
		}
		/// <summary>
		/// Runs the Capex parent check before the per-entity integrity verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexAmortize> entities)
		{ 
			ValidateParentIdWhenParentIsNull(context, entities);
		
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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
		/// <summary>
		/// EcoCapexAmortize needs a Capex parent.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexAmortize> entities)
		{   
			ValidateParentCapex(context, entities);
		}
		/// <summary>
		/// Uses the same two-stage rule on Capex and CapexId: a CapexId of zero or below is
		/// reported at once, and other unattached ids are checked only outside UnitTestMode.
		/// </summary>
		internal static void ValidateParentCapex(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexAmortize> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Capex == null && e.ChangeTracker.State != ObjectState.Deleted && (e.CapexId == default(int)|| e.CapexId < 0));
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Capex", "EcoCapexAmortize")));
			}

			if (!context.Context.UnitTestMode)
			{
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Capex == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateCapexExistence(context, changedEntities);
			}

		}	
	    /// <summary>
	    /// CapexId values are checked against EcoCapexSet, so the parent must exist as an EcoCapex
	    /// row.
	    /// </summary>
	    internal static void ValidateCapexExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexAmortize> entitiesWithParents)
		{   	
 			if (entitiesWithParents.Any())  
			{	
				var distinctFKValues =  entitiesWithParents
				.Select(e => e.CapexId)
				.Distinct().ToList();

				var existingFKValues = context.EcoCapexSet.LoadDatabaseIdsFromGivenIds(distinctFKValues).ToList();
								
				foreach (var e in entitiesWithParents) 
				{   
				if (!existingFKValues.Contains(e.CapexId)) 
				{
					ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Capex", "EcoCapexAmortize")));
				}
				}
			}
		}
		/// <summary>
		/// Runs the Capex parent check before the per-entity integrity verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexDepreciate> entities)
		{ 
			ValidateParentIdWhenParentIsNull(context, entities);
		
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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
		/// <summary>
		/// EcoCapexDepreciate also needs a Capex parent.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexDepreciate> entities)
		{   
			ValidateParentCapex(context, entities);
		}
		/// <summary>
		/// Same two-stage rule as for EcoCapexAmortize, with EcoCapexDepreciate named in the
		/// messages.
		/// </summary>
		internal static void ValidateParentCapex(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexDepreciate> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Capex == null && e.ChangeTracker.State != ObjectState.Deleted && (e.CapexId == default(int)|| e.CapexId < 0));
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Capex", "EcoCapexDepreciate")));
			}

			if (!context.Context.UnitTestMode)
			{
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Capex == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateCapexExistence(context, changedEntities);
			}

		}	
	    /// <summary>
	    /// CapexId values are checked against EcoCapexSet, as for EcoCapexAmortize.
	    /// </summary>
	    internal static void ValidateCapexExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCapexDepreciate> entitiesWithParents)
		{   	
 			if (entitiesWithParents.Any())  
			{	
				var distinctFKValues =  entitiesWithParents
				.Select(e => e.CapexId)
				.Distinct().ToList();

				var existingFKValues = context.EcoCapexSet.LoadDatabaseIdsFromGivenIds(distinctFKValues).ToList();
								
				foreach (var e in entitiesWithParents) 
				{   
				if (!existingFKValues.Contains(e.CapexId)) 
				{
					ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Capex", "EcoCapexDepreciate")));
				}
				}
			}
		}
		/// <summary>
		/// EcoCase has no parent check. The natural-key uniqueness check runs first, then every
		/// entity is verified individually.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoCase> entities)
		{   
			ValidateNaturalKeyUniqueness<Callemex.Entities.EcoCase>(context, entities);
			
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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

		/// <summary>
		/// EcoInterestConstraint gets only the per-entity integrity verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoInterestConstraint> entities)
		{   
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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

		/// <summary>
		/// Runs the Scenario parent check before the per-entity integrity verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoOpex> entities)
		{ 
			ValidateParentIdWhenParentIsNull(context, entities);
		
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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
		/// <summary>
		/// EcoOpex needs a Scenario parent.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoOpex> entities)
		{   
			ValidateParentScenario(context, entities);
		}
		/// <summary>
		/// Same two-stage Scenario rule as for EcoCapex, with EcoOpex named in the messages.
		/// </summary>
		internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoOpex> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted && (e.ScenarioId == default(int)|| e.ScenarioId < 0));
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Scenario", "EcoOpex")));
			}

			if (!context.Context.UnitTestMode)
			{
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateScenarioExistence(context, changedEntities);
			}

		}	
	    /// <summary>
	    /// ScenarioId values are checked against EcoScenarioSet. Each EcoOpex whose id is not
	    /// returned is reported.
	    /// </summary>
	    internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoOpex> entitiesWithParents)
		{   	
 			if (entitiesWithParents.Any())  
			{	
				var distinctFKValues =  entitiesWithParents
				.Select(e => e.ScenarioId)
				.Distinct().ToList();

				var existingFKValues = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(distinctFKValues).ToList();
								
				foreach (var e in entitiesWithParents) 
				{   
				if (!existingFKValues.Contains(e.ScenarioId)) 
				{
					ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Scenario", "EcoOpex")));
				}
				}
			}
		}
		/// <summary>
		/// Runs the Scenario parent check before the per-entity integrity verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoProductInterest> entities)
		{ 
			ValidateParentIdWhenParentIsNull(context, entities);
		
			var itemsWithIntegrityErrors = entities;            
			foreach (var entity in itemsWithIntegrityErrors)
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
		/// <summary>
		/// EcoProductInterest needs a Scenario parent.
		/// </summary>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoProductInterest> entities)
		{   
			ValidateParentScenario(context, entities);
		}
		/// <summary>
		/// Same two-stage Scenario rule: ids of zero or below are reported at once, and other
		/// unattached ids go to ValidateScenarioExistence for EcoProductInterest only outside
		/// UnitTestMode.
		/// </summary>
		internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<Callemex.Entities.EcoProductInterest> entities)
		{    var entitiesWithNullParent = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted && (e.ScenarioId == default(int)|| e.ScenarioId < 0));
			foreach (var e in entitiesWithNullParent)
			{   
				ValidationErrorHandler(e, new Exceptions.MissingParentException(string.Format(CultureInfo.CurrentUICulture, Data.Properties.Resources.MissingParentEntity, "Scenario", "EcoProductInterest")));
			}

			if (!context.Context.UnitTestMode)
			{
				var changedEntities = entities
				.Where(e => e.IsEntityValid)
				.Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted);

				ValidateScenarioExistence(context, changedEntities);
			}

		}
	}
}

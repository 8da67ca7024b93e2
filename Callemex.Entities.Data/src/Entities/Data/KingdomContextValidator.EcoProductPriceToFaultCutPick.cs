/*
 * Validates batches of entities before they are saved, with one group of overloads per entity type
 * that all follow the same pattern. Each ValidateSet first checks required parents or an optional
 * reference, and for some types checks natural-key uniqueness. It then runs
 * VerifyDatabaseIntegrityAuto on each entity and passes any exception to ValidationErrorHandler,
 * so every entity still gets checked. Parent checks run in two steps. An in-memory pass flags
 * entities that have neither a parent object nor a positive parent id. Then, unless the context is
 * in unit-test mode, one database lookup over the distinct parent ids reports each entity whose id
 * that lookup does not return.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using Callemex;
using Callemex.Entities;
using Callemex.Exceptions;
using Callemex.Data.Objects;
using Callemex.Entities.Data.Properties;


namespace Callemex.Entities.Data
{
    internal static partial class KingdomContextValidator
    {
        #region "Public validation method"

/// Validation of NotNull Parents setIds exists in the context

				internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<EcoProductInterest> entitiesWithParents)
				{
				    // Any() runs the caller's query, so an empty input returns without a database
				    // call. The argument is usually a deferred Where query, so the Select and the
				    // foreach below each run its filter again.
				    if(entitiesWithParents.Any())
				    {
				
				        // Distinct collapses repeated parent ids so each one is sent to the lookup
				        // once. For example, ids 4, 4 and 7 become the list [4, 7].
				        var scenarioIds = entitiesWithParents.Select(e => e.ScenarioId).Distinct().ToList();
				        // Only Contains is used on the result, which is treated as the subset of
				        // the given ids found in the EcoScenario set.
				        var foundIds = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(scenarioIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            // Worked case: with ScenarioIds 4, 4 and 7 and a lookup that returns
				            // {4}, only the entity with 7 is reported, and both entities with 4
				            // pass.
				            if (!foundIds.Contains(entity.ScenarioId))
				            {
				                // The MissingParentEntity resource is formatted with the current
				                // UI culture, naming "Scenario" as the parent type and
				                // "EcoProductInterest" as the child type.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Scenario", "EcoProductInterest")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Validates a batch of EcoProductPrice entities: the Scenario parent check comes
				/// first, then a per-entity integrity check.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoProductPrice> entities)
				{
				    // The parent checks report through ValidationErrorHandler instead of throwing,
				    // so control always reaches the integrity loop below, even when parents are
				    // missing.
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        // Each entity gets its own try block. An exception from one entity's
				        // integrity check is recorded against that entity, and the loop moves on
				        // to the next one.
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				/// <summary>
				/// Scenario is the only required parent of EcoProductPrice. The method exists so
				/// every ValidateSet can call the same name; the FaultCutPick overload checks two
				/// parents instead.
				/// </summary>
				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoProductPrice> entities)
				{
				    ValidateParentScenario(context,entities);
				
				}



				/// <summary>
				/// The first loop flags an entity only if it is still valid, has no Scenario object
				/// attached, is not marked Deleted, and has ScenarioId &lt;= 0. For example,
				/// ScenarioId 0 with no Scenario is flagged, ScenarioId 12 goes on to the database
				/// check, and an entity with a Scenario object attached is skipped by both steps.
				/// </summary>
				internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<EcoProductPrice> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.ScenarioId <= 0))
				    {
				        // Reports the missing parent against the entity. The loop does not stop,
				        // so every entity that matches the filter is reported.
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Scenario", "EcoProductPrice")));
				    }
				
				    
				    // In unit-test mode the database lookup is skipped, and only the in-memory
				    // check above applies.
				    if (!context.Context.UnitTestMode)
				    {
				        // This filter drops the ScenarioId <= 0 condition, so entities with
				        // positive ids are sent to the lookup. IsEntityValid is read lazily when
				        // the query is enumerated, so it reflects whatever the first loop's error
				        // handling changed.
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        // The query is passed unevaluated; ValidateScenarioExistence enumerates it
				        // several times.
				        ValidateScenarioExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				/// <summary>
				/// Same lookup-and-compare as the EcoProductInterest overload: distinct ScenarioIds
				/// are checked against EcoScenarioSet, and unmatched entities get a message naming
				/// EcoProductPrice.
				/// </summary>
				internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<EcoProductPrice> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        // Duplicate ScenarioIds collapse here, so a batch of many prices under one
				        // scenario causes a single id in the lookup.
				        var scenarioIds = entitiesWithParents.Select(e => e.ScenarioId).Distinct().ToList();
				        var foundIds = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(scenarioIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            // An entity is reported when its ScenarioId is absent from the
				            // returned ids. An id of 0 that was already flagged in memory can be
				            // reported again if it is still valid here.
				            if (!foundIds.Contains(entity.ScenarioId))
				            {
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Scenario", "EcoProductPrice")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Validates a batch of EcoProductProduction entities with the same order as the
				/// price batch: Scenario parent check, then per-entity integrity with errors
				/// collected.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoProductProduction> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        try
				        {
				            // Integrity failures are caught per entity and routed to
				            // ValidationErrorHandler, so one failure does not abort the batch.
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoProductProduction> entities)
				{
				    ValidateParentScenario(context,entities);
				
				}



				/// <summary>
				/// An entity is missing its parent when it has no Scenario object, is not Deleted,
				/// and has ScenarioId &lt;= 0. Deleted entities are exempt from both steps.
				/// </summary>
				internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<EcoProductProduction> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.ScenarioId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Scenario", "EcoProductProduction")));
				    }
				
				    
				    // Skipping this block in unit-test mode means a positive ScenarioId is
				    // accepted there without checking that it exists.
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        ValidateScenarioExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<EcoProductProduction> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        var scenarioIds = entitiesWithParents.Select(e => e.ScenarioId).Distinct().ToList();
				        // A single set-based lookup serves the whole batch instead of one query
				        // per entity.
				        var foundIds = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(scenarioIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.ScenarioId))
				            {
				                // The message names EcoProductProduction as the child whose
				                // Scenario was not found.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Scenario", "EcoProductProduction")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Fault has no parent check in this set: natural-key uniqueness across the batch
				/// runs first, then each entity's integrity check.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Fault> entities)
				{
				
				    ValidateNaturalKeyUniqueness(context, entities);
				    
				    foreach (var entity in entities)
				    {
				        try
				        {
				            // Exceptions are collected per Fault entity, so uniqueness and
				            // integrity problems are both reported for the batch.
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				/// <summary>
				/// EcoScenario is itself a parent of the Scenario-owned entities above; its own
				/// required parent is Case.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoScenario> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoScenario> entities)
				{
				    ValidateParentCase(context,entities);
				
				}



				/// <summary>
				/// Same two-step rule with Case: flag entities with no Case object and CaseId &lt;=
				/// 0 that are not Deleted, then check positive CaseIds against the database.
				/// </summary>
				internal static void ValidateParentCase(KingdomContextWrapped context, IEnumerable<EcoScenario> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Case == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.CaseId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Case", "EcoScenario")));
				    }
				
				    
				    // In unit-test mode the existence of a Case in the database is never checked.
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Case == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        ValidateCaseExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				/// <summary>
				/// Looks up distinct CaseIds in EcoCaseSet and reports each EcoScenario whose
				/// CaseId is not returned. For example, CaseIds 2, 3 and 3 with {2, 3} found report
				/// nothing.
				/// </summary>
				internal static void ValidateCaseExistence(KingdomContextWrapped context, IEnumerable<EcoScenario> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        var caseIds = entitiesWithParents.Select(e => e.CaseId).Distinct().ToList();
				        // The lookup goes to the Case set, not the Scenario set used by the other
				        // overloads.
				        var foundIds = context.EcoCaseSet.LoadDatabaseIdsFromGivenIds(caseIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.CaseId))
				            {
				                // The message uses "Case" as the parent type and "EcoScenario" as
				                // the child type.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Case", "EcoScenario")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Validates EcoScenarioResult entities, each of which requires a Scenario parent.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoScenarioResult> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoScenarioResult> entities)
				{
				    ValidateParentScenario(context,entities);
				
				}



				/// <summary>
				/// Flags results that have no Scenario object and a non-positive ScenarioId, unless
				/// they are marked Deleted.
				/// </summary>
				internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<EcoScenarioResult> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.ScenarioId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Scenario", "EcoScenarioResult")));
				    }
				
				    
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        // Results with a positive ScenarioId but no Scenario object must be
				        // confirmed by the database lookup.
				        ValidateScenarioExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<EcoScenarioResult> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        var scenarioIds = entitiesWithParents.Select(e => e.ScenarioId).Distinct().ToList();
				        // The EcoScenario set answers which of the distinct ScenarioIds exist; ids
				        // not returned count as missing parents.
				        var foundIds = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(scenarioIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.ScenarioId))
				            {
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Scenario", "EcoScenarioResult")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Validates EcoTax entities; like the price and production overloads, the required
				/// parent is Scenario.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoTax> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoTax> entities)
				{
				    ValidateParentScenario(context,entities);
				
				}



				/// <summary>
				/// The in-memory step catches taxes created without a Scenario object or a positive
				/// ScenarioId.
				/// </summary>
				internal static void ValidateParentScenario(KingdomContextWrapped context, IEnumerable<EcoTax> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.ScenarioId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Scenario", "EcoTax")));
				    }
				
				    
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Scenario == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        ValidateScenarioExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				internal static void ValidateScenarioExistence(KingdomContextWrapped context, IEnumerable<EcoTax> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        var scenarioIds = entitiesWithParents.Select(e => e.ScenarioId).Distinct().ToList();
				        // Tax scenarios are looked up together: ScenarioIds 8, 8 and 9 become one
				        // query for [8, 9].
				        var foundIds = context.EcoScenarioSet.LoadDatabaseIdsFromGivenIds(scenarioIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.ScenarioId))
				            {
				                // Each EcoTax whose ScenarioId is not found is reported
				                // separately, even if it shares the id with other reported
				                // entities.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Scenario", "EcoTax")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// Validates EcoTaxConstraint entities, whose required parent is a Tax rather than
				/// a Scenario.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<EcoTaxConstraint> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);

				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<EcoTaxConstraint> entities)
				{
				    ValidateParentTax(context,entities);
				
				}



				/// <summary>
				/// Flags constraints that are not Deleted, have no Tax object, and have TaxId &lt;=
				/// 0; those with a positive TaxId are confirmed later against the database.
				/// </summary>
				internal static void ValidateParentTax(KingdomContextWrapped context, IEnumerable<EcoTaxConstraint> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Tax == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.TaxId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Tax", "EcoTaxConstraint")));
				    }
				
				    
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Tax == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        // This step runs only outside unit-test mode, on constraints still valid
				        // and still without a Tax object.
				        ValidateTaxExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				internal static void ValidateTaxExistence(KingdomContextWrapped context, IEnumerable<EcoTaxConstraint> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        var taxIds = entitiesWithParents.Select(e => e.TaxId).Distinct().ToList();
				        // TaxIds are checked against EcoTaxSet; only Contains is used on the
				        // returned ids.
				        var foundIds = context.EcoTaxSet.LoadDatabaseIdsFromGivenIds(taxIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.TaxId))
				            {
				                // The message names "Tax" as the parent type and
				                // "EcoTaxConstraint" as the child type.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Tax", "EcoTaxConstraint")));
				            }
				        }
				
				    }
				}

				/// <summary>
				/// FaultCutName has an optional Symbol reference instead of a required parent. The
				/// reference is checked first, then natural-key uniqueness, then integrity.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
				{
				    ValidateReferenceId(context, entities);
				
				    ValidateNaturalKeyUniqueness(context, entities);
				    
				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
				{
				    ValidateReferenceSymbolId(context,entities);
				
				}



				/// <summary>
				/// No in-memory pass is needed because a missing reference is allowed. An entity is
				/// checked only if it is valid, has no Symbol object, has a SymbolId with a value
				/// greater than 0, and its change tracker holds an original value under "SymbolId".
				/// A null or non-positive SymbolId passes.
				/// </summary>
				internal static void ValidateReferenceSymbolId(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
				{
				 // Just validate entities with valid reference
				    var entitiesWithReferenceId = entities.Where(e => e.IsEntityValid)
				    .Where(e=> e.Symbol == null && e.SymbolId != null && e.SymbolId > 0 && e.ChangeTracker.OriginalValues.ContainsKey("SymbolId"));
				    
				    
				    // Validate that the reference actually exists
				    if (!context.Context.UnitTestMode)
				    {
				        // In unit-test mode no reference is checked at all.
				        ValidateSymbolExistence(context, entitiesWithReferenceId);
				    }
				}


				internal static void ValidateSymbolExistence(KingdomContextWrapped context, IEnumerable<FaultCutName> entities)
				{
				    if(entities.Any())
				    {
				
				        // Calling .Value is safe because the filter required SymbolId != null. The
				        // distinct ids are passed without ToList, so the query runs when the
				        // lookup enumerates it.
				        var referenceIds = entities.Select(e=> e.SymbolId.Value).Distinct();
				        var foundIds = context.SymbolSet.LoadDatabaseIdsFromGivenIds(referenceIds);
				
				        foreach (var entity in entities)
				        {
				            // A SymbolId missing from SymbolSet is reported. For example,
				            // SymbolIds 3 and 5 with {3} found report only the entity with 5.
				            if (!foundIds.Contains(entity.SymbolId.Value))
				            {
				                // This failure is an InvalidDataException built from
				                // ReferenceIdInvalid and formatted with CurrentCulture, unlike the
				                // parent errors, which use MissingParentException and
				                // CurrentUICulture.
				                ValidationErrorHandler(entity, new System.IO.InvalidDataException(String.Format(CultureInfo.CurrentCulture,Resources.ReferenceIdInvalid,"FaultCutName" ,"SymbolId")));
				            }
				        }
				    }
				}

				/// <summary>
				/// FaultCutPick has two required parents, followed by natural-key uniqueness and
				/// then the per-entity integrity check.
				/// </summary>
				internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
				{
				    ValidateParentIdWhenParentIsNull(context, entities);
				
				    ValidateNaturalKeyUniqueness(context, entities);
				    
				    foreach (var entity in entities)
				    {
				        try
				        {
				            VerifyDatabaseIntegrityAuto(context, entity);
				        }
				        catch (Exception ex)
				        {
				            ValidationErrorHandler(entity, ex);
				        }
				    }
				}

				internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
				{
				    // Borehole is checked before FaultCutName, and each check reports its own
				    // missing-parent errors.
				    ValidateParentBorehole(context,entities);
				
				    ValidateParentFaultCutName(context,entities);
				
				}

				/// <summary>
				/// Flags picks that are not Deleted, have no Borehole object, and have BoreholeId
				/// &lt;= 0. Picks with a positive BoreholeId and no Borehole object go to the
				/// database check.
				/// </summary>
				internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<FaultCutPick> entities)
				{
				
				
				
				    // Invalidate entities with not nullable parent not specified
				    foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null &&
				                                                                                       e.ChangeTracker.State !=
				                                                                                       ObjectState.Deleted &&
				                                                                                       e.BoreholeId <= 0))
				    {
				        ValidationErrorHandler(entity,
				                               new MissingParentException(String.Format(CultureInfo.CurrentUICulture,
				                                                                         Resources.MissingParentEntity, "Borehole", "FaultCutPick")));
				    }
				
				    
				    // Outside unit-test mode, BoreholeIds that are not found in the database
				    // become missing-parent errors.
				    if (!context.Context.UnitTestMode)
				    {
				        var entitiesToBeValidated =
				            entities.Where(e => e.IsEntityValid).Where(e => e.Borehole == null && e.ChangeTracker.State != ObjectState.Deleted) ;
				
				            
				        
				        ValidateBoreholeExistence(context,entitiesToBeValidated);
				
				    }
				
				}

				internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<FaultCutPick> entitiesWithParents)
				{
				    if(entitiesWithParents.Any())
				    {
				
				        // Duplicate BoreholeIds collapse, so many picks on one borehole cause a
				        // single id in the lookup.
				        var boreholeIds = entitiesWithParents.Select(e => e.BoreholeId).Distinct().ToList();
				        // BoreholeSet returns the subset of ids it holds, and membership in that
				        // subset decides each pick.
				        var foundIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(boreholeIds);
				
				        foreach (var entity in entitiesWithParents)
				        {
				            if (!foundIds.Contains(entity.BoreholeId))
				            {
				                // The message names "Borehole" as the parent type and
				                // "FaultCutPick" as the child type.
				                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture,Resources.MissingParentEntity, "Borehole", "FaultCutPick")));
				            }
				        }
				
				    }
				}
				#endregion
    }
}

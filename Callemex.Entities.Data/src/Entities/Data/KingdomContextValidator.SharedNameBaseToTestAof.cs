namespace Callemex.Entities.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;

	using Callemex;
	using Callemex.Data.Objects;
	using Callemex.Entities;
	using Callemex.Exceptions;

    /// <summary>
    ///		Class <c>KingdomContextValidator</c> 
    ///		provides validation services for 
    ///		the current context (<see cref="KingdomContextWrapped"/>).
    /// </summary>
    internal static partial class KingdomContextValidator
    {
        /// <summary>
        /// 	Ensures namespace existence ("foreign key") entries for <see cref="SharedName"/>.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The <see cref="SharedName"/> entities with "foreign key associations".
        /// </param>
        internal static void ValidateNamespaceExistence(KingdomContextWrapped context, IEnumerable<SharedName> entitiesWithParents)
        {
            // An empty sequence returns early, so no database query is issued. Any(), Select and
            // foreach each enumerate the sequence again, so a deferred query passed in here is
            // evaluated more than once.
            if (entitiesWithParents.Any())
            {
                // Ids are de-duplicated so each namespace is looked up once. For example,
                // NamespaceId 3, 3 and 5 produce the list [3, 5].
                var ids = entitiesWithParents.Select(e => e.NamespaceId)
                    .Distinct()
                    .ToList();
                    
                // Only ids that exist in the namespace table are returned; every id missing from
                // the result has no stored parent.
                var dbIds = context.NamespaceSet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    // Unlike the survey and borehole checks, no entity is filtered out here by
                    // state or validity; every entity passed in is tested against the database.
                    if (!dbIds.Contains(e.NamespaceId))
                    {
                        // The message is formatted with the current UI culture and names the
                        // parent and child types, so the text depends on the localized resource
                        // string.
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Namespace", 
                                    "SharedName"
                                )
                            )
                        );
                    }
                }  
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SharedNameBase"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SharedNameBase> entities) 
        {
       		// Natural-key uniqueness is checked across the whole batch before the per-entity
       		// integrity checks, so duplicate keys are reported even when each entity looks fine on
       		// its own.
       		ValidateNaturalKeyUniqueness(context, entities);
			
            // Each entity is verified in its own try block so that one failing entity does not
            // stop the rest of the batch from being checked; every exception is passed to the
            // shared error callback instead of propagating.
            foreach (var entity in entities)
            {
                try
                {
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    // The exception is routed to the error callback with the entity it belongs to,
                    // and the loop continues with the next entity.
                    ValidationErrorHandler(entity, ex);
                }
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="ShowSourceType"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ShowSourceType> entities) 
        {
            // This type has no natural-key check; only the database integrity rules are applied to
            // each entity.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="ShowType"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<ShowType> entities) 
        {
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Source"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Source> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SqueezeType"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SqueezeType> entities) 
        {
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="State"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<State> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Status"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Status> entities) 
        {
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Surface"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Surface> entities) 
        {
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SurfacePick"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SurfacePick> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Survey"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Survey> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SurveyData2D"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SurveyData2D> entities) 
        {
       		// The parent Survey check runs first, before uniqueness and the per-entity rules, so
       		// missing parents are reported ahead of other errors for the same entity.
       		ValidateParentIdWhenParentIsNull(context, entities);
       		// Uniqueness is checked after the parent check and before the per-entity database
       		// rules.
       		ValidateNaturalKeyUniqueness(context, entities);
			
            foreach (var entity in entities)
            {
                try
                {
                    // Any exception from the integrity check is caught and reported per entity, so
                    // the loop always visits every entity.
                    VerifyDatabaseIntegrityAuto(context, entity);
                }
                catch (Exception ex)
                {
                    ValidationErrorHandler(entity, ex);
                }
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SurveyData2D> entities)
        {
			// For this type the only parent is a Survey, so this just forwards to the survey
			// check.
			ValidateParentSurvey(context, entities);
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentSurvey(KingdomContextWrapped context, IEnumerable<SurveyData2D> entities)
        {
            // Only entities still flagged valid and not being deleted are checked. This first
            // query picks those with no Survey reference and no usable SurveyId: zero or negative
            // counts as absent, so an id of 0 or -1 is reported here without any database lookup.
            var entitiesWithInvalidParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e => 
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted
                        && !(e.SurveyId > 0));
            
            // Each entity without a usable parent id gets its own MissingParentException naming
            // Survey and SurveyData2D.
            foreach (var e2 in entitiesWithInvalidParentId            )
            {
                ValidationErrorHandler(e2, new MissingParentException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture, 
                        Properties.Resources.MissingParentEntity, 
                        "Survey",
                        "SurveyData2D"
                        )
                    ));
            }
                
            // This query is deferred, like the one above, so it is evaluated only when
            // ValidateSurveyExistence enumerates it, after the loop above has reported its errors.
            // It then sees IsEntityValid as it stands at that point. It keeps every valid,
            // non-deleted entity whose Survey reference is null; entities that carry a Survey
            // reference are left to the association itself.
            var entitiesWithFilledParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e =>    
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted);
            
            // In unit test mode the database lookup is skipped, so only the id-range check above
            // applies. A positive SurveyId pointing at no stored survey passes in that mode.
            if (!context.Context.UnitTestMode)
            {
                // Entities with a Survey reference never reach this existence check; only the bare
                // SurveyId is tested against the database.
                ValidateSurveyExistence(context, entitiesWithFilledParentId);
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSurveyExistence(KingdomContextWrapped context, IEnumerable<SurveyData2D> entitiesWithParents)
        {
            // An empty sequence returns early, so no database query is issued when nothing needs
            // checking. Any() and the later Select and foreach each enumerate the sequence again;
            // a deferred query is therefore evaluated more than once.
            if (entitiesWithParents.Any())
            {
                // Ids are de-duplicated so each survey is asked for once in a single round trip.
                // For example, three entities with SurveyId 7, 7 and 9 produce the list [7, 9].
                var ids = entitiesWithParents.Select(e => e.SurveyId)
                    .Distinct()
                    .ToList();
                    
                // Only the ids found in the database come back; any id in the list that is absent
                // from the result has no stored parent.
                var dbIds = context.SurveySet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    // Each entity is tested on its own, so two entities sharing the same missing
                    // SurveyId each receive their own MissingParentException.
                    if (!dbIds.Contains(e.SurveyId))
                    {
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Survey", 
                                    "SurveyData2D"
                                )
                            )
                        );
                    }
                }  
            }
        }
        
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SurveyData3D"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SurveyData3D> entities) 
        {
       		// The parent Survey check runs first, then uniqueness, then the per-entity database
       		// rules.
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
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SurveyData3D> entities)
        {
			// For this type the only parent is a Survey, so this just forwards to the survey
			// check.
			ValidateParentSurvey(context, entities);
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentSurvey(KingdomContextWrapped context, IEnumerable<SurveyData3D> entities)
        {
            // Only valid, non-deleted entities with no Survey reference and a SurveyId of zero or
            // less are reported here, without a database lookup.
            var entitiesWithInvalidParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e => 
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted
                        && !(e.SurveyId > 0));
            
            foreach (var e2 in entitiesWithInvalidParentId            )
            {
                ValidationErrorHandler(e2, new MissingParentException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture, 
                        Properties.Resources.MissingParentEntity, 
                        "Survey",
                        "SurveyData3D"
                        )
                    ));
            }
                
            // Deferred query evaluated later inside ValidateSurveyExistence, so it reflects
            // IsEntityValid after the loop above.
            var entitiesWithFilledParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e =>    
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted);
            
            // In unit test mode the database lookup is skipped, so only the id-range check
            // applies.
            if (!context.Context.UnitTestMode)
            {
                ValidateSurveyExistence(context, entitiesWithFilledParentId);
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSurveyExistence(KingdomContextWrapped context, IEnumerable<SurveyData3D> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var ids = entitiesWithParents.Select(e => e.SurveyId)
                    .Distinct()
                    .ToList();
                    
                // Only ids that exist in the survey table are returned.
                var dbIds = context.SurveySet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    if (!dbIds.Contains(e.SurveyId))
                    {
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Survey", 
                                    "SurveyData3D"
                                )
                            )
                        );
                    }
                }  
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SurveyDetails"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SurveyDetails> entities) 
        {
       		// This type gets the parent Survey check but no natural-key uniqueness check.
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
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SurveyDetails> entities)
        {
			ValidateParentSurvey(context, entities);
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentSurvey(KingdomContextWrapped context, IEnumerable<SurveyDetails> entities)
        {
            // Only valid, non-deleted entities with no Survey reference and a SurveyId of zero or
            // less are reported here, without a database lookup.
            var entitiesWithInvalidParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e => 
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted
                        && !(e.SurveyId > 0));
            
            foreach (var e2 in entitiesWithInvalidParentId            )
            {
                ValidationErrorHandler(e2, new MissingParentException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture, 
                        Properties.Resources.MissingParentEntity, 
                        "Survey",
                        "SurveyDetails"
                        )
                    ));
            }
                
            // Deferred query evaluated later inside ValidateSurveyExistence, so it reflects
            // IsEntityValid after the loop above.
            var entitiesWithFilledParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e =>    
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted);
            
            // In unit test mode the database lookup is skipped, so only the id-range check
            // applies.
            if (!context.Context.UnitTestMode)
            {
                ValidateSurveyExistence(context, entitiesWithFilledParentId);
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSurveyExistence(KingdomContextWrapped context, IEnumerable<SurveyDetails> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Ids are de-duplicated so each survey is looked up once.
                var ids = entitiesWithParents.Select(e => e.SurveyId)
                    .Distinct()
                    .ToList();
                    
                var dbIds = context.SurveySet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    if (!dbIds.Contains(e.SurveyId))
                    {
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Survey", 
                                    "SurveyDetails"
                                )
                            )
                        );
                    }
                }  
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SurveyDetails2"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SurveyDetails2> entities) 
        {
       		// This type gets the parent Survey check but no natural-key uniqueness check.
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
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<SurveyDetails2> entities)
        {
			ValidateParentSurvey(context, entities);
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentSurvey(KingdomContextWrapped context, IEnumerable<SurveyDetails2> entities)
        {
            // Only valid, non-deleted entities with no Survey reference and a SurveyId of zero or
            // less are reported here, without a database lookup.
            var entitiesWithInvalidParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e => 
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted
                        && !(e.SurveyId > 0));
            
            foreach (var e2 in entitiesWithInvalidParentId            )
            {
                ValidationErrorHandler(e2, new MissingParentException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture, 
                        Properties.Resources.MissingParentEntity, 
                        "Survey",
                        "SurveyDetails2"
                        )
                    ));
            }
                
            // Deferred query evaluated later inside ValidateSurveyExistence, so it reflects
            // IsEntityValid after the loop above.
            var entitiesWithFilledParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e =>    
					(e.Survey == null)
                        && e.ChangeTracker.State != ObjectState.Deleted);
            
            // In unit test mode the database lookup is skipped, so only the id-range check
            // applies.
            if (!context.Context.UnitTestMode)
            {
                ValidateSurveyExistence(context, entitiesWithFilledParentId);
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSurveyExistence(KingdomContextWrapped context, IEnumerable<SurveyDetails2> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Ids are de-duplicated so each survey is looked up once.
                var ids = entitiesWithParents.Select(e => e.SurveyId)
                    .Distinct()
                    .ToList();
                    
                var dbIds = context.SurveySet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    if (!dbIds.Contains(e.SurveyId))
                    {
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Survey", 
                                    "SurveyDetails2"
                                )
                            )
                        );
                    }
                }  
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Symbol"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Symbol> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="SymbolSetting"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<SymbolSetting> entities) 
        {
       		// Uniqueness across the batch is checked before the per-entity database rules.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="Synthetic"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<Synthetic> entities) 
        {
       		// The parent Borehole check runs first, then uniqueness, then the per-entity database
       		// rules.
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
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<Synthetic> entities)
        {
			// For this type the only parent is a Borehole, so this just forwards to the borehole
			// check.
			ValidateParentBorehole(context, entities);
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentBorehole(KingdomContextWrapped context, IEnumerable<Synthetic> entities)
        {
            // Same rule as for the survey-backed types: a Synthetic with no Borehole reference and
            // a BoreholeId of zero or less is reported as missing its parent, unless it is deleted
            // or already invalid.
            var entitiesWithInvalidParentId = entities
                .Where(e => e.IsEntityValid)
                .Where(e => 
					(e.Borehole == null)
                        && e.ChangeTracker.State != ObjectState.Deleted
                        && !(e.BoreholeId > 0));
            
            foreach (var e2 in entitiesWithInvalidParentId            )
            {
                ValidationErrorHandler(e2, new MissingParentException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentUICulture, 
                        Properties.Resources.MissingParentEntity, 
                        "Borehole",
                        "Synthetic"
                        )
                    ));
            }
                
            // For Synthetic, the whole database-backed part is inside the unit-test guard: the
            // Borehole existence check and the rule that a parent id may not change both run only
            // outside unit test mode.
            if (!context.Context.UnitTestMode)
			{
	            // Deferred query: it is evaluated inside ValidateBoreholeExistence, after the loop
	            // above has reported entities with no usable BoreholeId. It keeps valid,
	            // non-deleted entities whose Borehole reference is null.
	            var entitiesWithFilledParentId = entities
	                .Where(e => e.IsEntityValid)
	                .Where(e =>    
						(e.Borehole == null)
	                        && e.ChangeTracker.State != ObjectState.Deleted);
	            
                ValidateBoreholeExistence(context, entitiesWithFilledParentId);
                
                // Only entities already tracked as Modified are checked here; added entities have
                // no earlier parent to compare against, and deleted ones are excluded by the state
                // test.
                var entitiesModified = entities
                    .Where(e => e.IsEntityValid)
                    .Where(e => e.ChangeTracker.State == ObjectState.Modified);
                
                foreach (var e in entitiesModified)
                {
                    // The current BoreholeId is handed over with the property and parent names so
                    // a change of parent is reported through the same shared error callback as
                    // every other failure.
                    e.ParentIdCanNotBeModified(e.BoreholeId, 
                        "BoreholeId", "Borehole", ValidationErrorHandler);
                }
            }
        }
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entitiesWithParents">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateBoreholeExistence(KingdomContextWrapped context, IEnumerable<Synthetic> entitiesWithParents)
        {
            // An empty sequence returns early, so no database query is issued when nothing needs
            // checking.
            if (entitiesWithParents.Any())
            {
                // Ids are de-duplicated so each borehole is looked up once. For example,
                // BoreholeId 4, 4 and 12 produce the list [4, 12].
                var ids = entitiesWithParents.Select(e => e.BoreholeId)
                    .Distinct()
                    .ToList();
                    
                var dbIds = context.BoreholeSet.LoadDatabaseIdsFromGivenIds(
                    ids);
                
                foreach (var e in entitiesWithParents)
                {
                    // An id not returned by the database lookup means the referenced Borehole does
                    // not exist, and every entity pointing at it is reported.
                    if (!dbIds.Contains(e.BoreholeId))
                    {
                        ValidationErrorHandler(e, 
                            new MissingParentException(
                                string.Format(
                                    System.Globalization.CultureInfo.CurrentUICulture, 
                                    Properties.Resources.MissingParentEntity, 
                                    "Borehole", 
                                    "Synthetic"
                                )
                            )
                        );
                    }
                }  
            }
        }
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TBottomLocation"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TBottomLocation> entities) 
        {
			
            // This type has no natural-key or parent check; only the database integrity rules are
            // applied.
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TComment"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TComment> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TCompletionHeader"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TCompletionHeader> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TCompletionPacker"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TCompletionPacker> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TCompletionPerf"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TCompletionPerf> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TCompletionTubing"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TCompletionTubing> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TControlPointSet"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TControlPointSet> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TEcoCase"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TEcoCase> entities) 
        {
			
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
		
        /// <summary>
        /// 	Performs validation for entities of the <see cref="TestAof"/> type.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestAof> entities) 
        {
       		// The parent check runs before uniqueness and the per-entity database rules.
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
        
        /// <summary>
        /// 	Ensures "parent id" existence ("foreign key" entries) when parent association is null.
        /// </summary>
        /// <param name="context">
        /// 	The current context.
        /// </param>
        /// <param name="entities">
        /// 	The collection of entities to validate.
        /// </param>
		internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestAof> entities)
        {
			// For this type the parent check is delegated entirely to
			// ValidateParentTestSurfacePressure.
			ValidateParentTestSurfacePressure(context, entities);
        }
    }
}

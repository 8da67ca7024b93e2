/*
 * Validates pending entities of many types before they are saved, using overloaded static methods
 * that C# picks by the element type of the IEnumerable passed in. For types with a parent,
 * ValidateSet runs the parent checks first, then reference-id checks where the type has one, then
 * natural-key uniqueness, and last a per-entity VerifyDatabaseIntegrityAuto call inside a
 * try/catch. Parent and reference checks collect the distinct ids of the affected entities and
 * make one LoadDatabaseIdsFromGivenIds call on the matching set of the KingdomContextWrapped. Each
 * entity whose id is not returned is reported. Problems go to ValidationErrorHandler along with
 * the entity rather than being thrown, and the database lookups are skipped while the context's
 * UnitTestMode is set.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Data;
    using System.Data.Metadata.Edm;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Globalization;
    using System.IO;
    using System.Linq.Expressions;

    using Callemex.Entities;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.ComponentModel;

    using Callemex;
    using Callemex.Exceptions;    

    static partial class KingdomContextValidator
    {
        #region validators

        #region TestProduction

        /// <summary>
        /// Checks the ProductionTestHeader parent of TestProduction entities in two stages. The
        /// first is an in-memory test for entities that have neither a loaded parent nor a positive
        /// parent id. Outside unit-test mode, the second looks up the parent ids in the database
        /// and guards the parent id of modified entities against change.
        /// </summary>
        internal static void ValidateParentProductionTestHeader(KingdomContextWrapped context, IEnumerable<TestProduction> entities)
        {
            // An entity is flagged only when all three conditions hold: the navigation property is
            // null, the entity is not detached, and the id is zero or negative. For example, a new
            // child with ProductionTestHeaderId 0 and no header object is reported, while one with
            // id 12 moves on to the database check. Entities whose IsEntityValid is already false
            // are skipped.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ProductionTestHeader == null
                                                                                   && e.ChangeTracker.State != ObjectState.Detached
                                                                                   && e.ProductionTestHeaderId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionTestHeader", "TestProduction")));
            }

            // In unit-test mode the database is never queried, so only the in-memory check above
            // applies.
            if (!context.Context.UnitTestMode)
            {
                // Unlike the first filter, this one does not test the id. It is a deferred LINQ
                // query, so IsEntityValid and the other conditions are re-read each time the
                // existence check enumerates it, not fixed at this line.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.ProductionTestHeader == null
                                                                                         && e.ChangeTracker.State != ObjectState.Detached);

                ValidateProductionTestHeaderExistence(context, entitiesWithParents);

                // Only entities in the Modified state are checked. ParentIdCanNotBeModified
                // receives the current id, the property and parent names, and
                // ValidationErrorHandler to report through.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.ProductionTestHeaderId, "ProductionTestHeaderId", "ProductionTestHeader", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Reports each entity whose ProductionTestHeaderId is absent from the ids the database
        /// returns. An empty input returns without any query.
        /// </summary>
        internal static void ValidateProductionTestHeaderExistence(KingdomContextWrapped context, IEnumerable<TestProduction> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                // Duplicates are removed before the lookup. Children with header ids 5, 5 and 7
                // give the list [5, 7], so one query covers all three. ToList materialises the ids
                // once before they are passed on.
                var ids = entitiesWithParents.Select(e => e.ProductionTestHeaderId).Distinct().ToList();                
                var databaseIds = context.ProductionTestHeaderSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entitiesWithParents)
                {
                    // Continuing the example, if the database returns only 5, the entity with id 7
                    // gets its own MissingParentException and both entities with id 5 pass.
                    if (!databaseIds.Contains(entity.ProductionTestHeaderId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "ProductionTestHeader", "TestProduction")));
                    }
                }
            }
        }

        #endregion
        

        #region TestProductionPerforation

        /// <summary>
        /// Runs the set-wide checks in a fixed order (parent, reference id, natural key) and then
        /// verifies each entity on its own. The try/catch turns an exception from one entity's
        /// integrity check into a reported error, so the remaining entities are still verified.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {
			ValidateParentIdWhenParentIsNull(context, entities);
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
                    // The caught exception, of any type, is handed to the handler unchanged
                    // together with the entity that raised it.
                    ValidationErrorHandler(entity, ex);
                }
            }
		}
		
        /// <summary>
        /// Gathers the reference-column checks for this type, which has one reference column,
        /// PerforationStatusId.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {
            ValidateReferencePerforationStatusId(context, entities);
		}

        internal static void ValidateReferencePerforationStatusId(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {

            // Selects entities whose PerforationStatusId has a positive value but whose
            // PerforationStatus object is not set, and whose change tracker holds an original
            // value under the exact key "PerforationStatusId". Entities with a null or
            // non-positive id, or with the object already attached, are not checked.
            var entitiesWithReferenceId = entities.Where(e => e.IsEntityValid).Where(e =>
                    e.PerforationStatus.IsNull() &&
                    e.PerforationStatusId.IsNotNull() && e.PerforationStatusId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("PerforationStatusId"));

            // In unit-test mode the query above is never enumerated, so no reference id is checked
            // at all.
            if (!context.Context.UnitTestMode)
            {
                ValidatePerforationStatusExistence(context, entitiesWithReferenceId);
		    }

		}

        /// <summary>
        /// Uses the same distinct-id lookup as the parent checks, but queries SharedNameBaseSet and
        /// reports an InvalidDataException formatted with CurrentCulture, whereas the parent
        /// messages use CurrentUICulture.
        /// </summary>
        internal static void ValidatePerforationStatusExistence(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {
            if (entities.Any())
            {
                // Reading .Value relies on the caller having filtered out null ids, because .Value
                // on an empty nullable throws InvalidOperationException. Unlike the parent
                // lookups, the distinct ids are passed on as a deferred sequence without ToList.
                var ids = entities.Select(e => e.PerforationStatusId.Value).Distinct();
			    var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entities)
                {
				    // An id such as 9 that the shared-name set does not return causes this entity
				    // to be reported. Every entity carrying id 9 gets its own error.
				    if (!databaseIds.Contains(entity.PerforationStatusId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "TestProductionPerforation", "PerforationStatusId")));
					}
				}
			}
		}
		
		
        /// <summary>
        /// Gathers the parent checks for this type, which has one parent, TestProduction.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {
			ValidateParentTestProduction(context, entities);
		}

        /// <summary>
        /// Applies the same two-stage parent check described for TestProduction entities to the
        /// TestProductionId of perforations.
        /// </summary>
        internal static void ValidateParentTestProduction(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entities)
        {
            // A perforation with TestProductionId 0 and no TestProduction object is reported here.
            // When both are missing, the later existence query is not what catches it.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.TestProduction == null 
                                                                                   && e.ChangeTracker.State != ObjectState.Detached 
                                                                                   && e.TestProductionId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestProduction", "TestProductionPerforation")));
            }

            if (!context.Context.UnitTestMode)
            {
                // Non-detached, valid perforations without a loaded TestProduction, whatever their
                // id, go on to the database lookup.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.TestProduction == null
                                                                                         && e.ChangeTracker.State != ObjectState.Detached);

                ValidateTestProductionExistence(context, entitiesWithParents);

                // Modified perforations must keep their TestProductionId; any report goes through
                // the handler passed in.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.TestProductionId, "TestProductionId", "TestProduction", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Collects the distinct TestProductionId values, asks TestProductionSet which of them
        /// exist, and reports each perforation whose id is missing. It does nothing for an empty
        /// input.
        /// </summary>
        internal static void ValidateTestProductionExistence(KingdomContextWrapped context, IEnumerable<TestProductionPerforation> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var ids = entitiesWithParents.Select(e => e.TestProductionId).Distinct().ToList();                
                var databaseIds = context.TestProductionSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entitiesWithParents)
                {
                    if (!databaseIds.Contains(entity.TestProductionId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestProduction", "TestProductionPerforation")));
                    }
                }
            }
        }

        #endregion
        

        #region TestProductionTreatment

        /// <summary>
        /// Uses the same order of checks as for perforations. The element type
        /// TestProductionTreatment selects this overload and the treatment overloads of the helpers
        /// it calls.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {
			ValidateParentIdWhenParentIsNull(context, entities);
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
		
        /// <summary>
        /// Gathers the reference-column checks for treatments, which have one reference column,
        /// ProppantTypeId.
        /// </summary>
        internal static void ValidateReferenceId(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {
            ValidateReferenceProppantTypeId(context, entities);
		}

        internal static void ValidateReferenceProppantTypeId(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {

            // Uses the same filter as for PerforationStatusId, keyed on ProppantTypeId and the
            // original-value entry "ProppantTypeId". A treatment whose ProppantType object is
            // already set skips the database check.
            var entitiesWithReferenceId = entities.Where(e => e.IsEntityValid).Where(e =>
                    e.ProppantType.IsNull() &&
                    e.ProppantTypeId.IsNotNull() && e.ProppantTypeId > 0 &&
                    e.ChangeTracker.OriginalValues.ContainsKey("ProppantTypeId"));

            // As with perforation statuses, unit-test mode leaves the query unenumerated, so no
            // reference id is checked.
            if (!context.Context.UnitTestMode)
            {
                ValidateProppantTypeExistence(context, entitiesWithReferenceId);
		    }

		}

        /// <summary>
        /// Looks up proppant type ids in SharedNameBaseSet, the same set used for perforation
        /// statuses, and reports missing ones as InvalidDataException naming
        /// TestProductionTreatment and ProppantTypeId.
        /// </summary>
        internal static void ValidateProppantTypeExistence(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {
            if (entities.Any())
            {
                // Relies on the caller's filter for non-null ids, so .Value does not throw here.
                var ids = entities.Select(e => e.ProppantTypeId.Value).Distinct();
			    var databaseIds = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entities)
                {
				    if (!databaseIds.Contains(entity.ProppantTypeId.Value))
                    {
                        ValidationErrorHandler(entity, new InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid, "TestProductionTreatment", "ProppantTypeId")));
					}
				}
			}
		}
		
		
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {
			ValidateParentTestProduction(context, entities);
		}

        /// <summary>
        /// Applies the in-memory and then the database parent check to the TestProductionId of
        /// treatments, with the same filters used for perforations.
        /// </summary>
        internal static void ValidateParentTestProduction(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entities)
        {
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.TestProduction == null 
                                                                                   && e.ChangeTracker.State != ObjectState.Detached 
                                                                                   && e.TestProductionId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestProduction", "TestProductionTreatment")));
            }

            if (!context.Context.UnitTestMode)
            {
                // This deferred query is enumerated several times inside the existence check: once
                // by Any, once for the ids and once in the reporting loop.
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.TestProduction == null
                                                                                         && e.ChangeTracker.State != ObjectState.Detached);

                ValidateTestProductionExistence(context, entitiesWithParents);

                // Modified treatments are checked so that their TestProductionId cannot be changed
                // to point at another parent.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.TestProductionId, "TestProductionId", "TestProduction", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// Removes duplicate ids before querying TestProductionSet once, then reports each
        /// treatment whose id is not returned.
        /// </summary>
        internal static void ValidateTestProductionExistence(KingdomContextWrapped context, IEnumerable<TestProductionTreatment> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var ids = entitiesWithParents.Select(e => e.TestProductionId).Distinct().ToList();                
                var databaseIds = context.TestProductionSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entitiesWithParents)
                {
                    if (!databaseIds.Contains(entity.TestProductionId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "TestProduction", "TestProductionTreatment")));
                    }
                }
            }
        }

        #endregion
        

        #region TestSurfacePressure

        /// <summary>
        /// Has a parent check but no reference-id check, so only the parent and natural-key checks
        /// come before the per-entity verification.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TestSurfacePressure> entities)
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
		
		
        /// <summary>
        /// Gathers the parent checks for this type, which has one parent, FormationTestHeader.
        /// </summary>
        internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, IEnumerable<TestSurfacePressure> entities)
        {
			ValidateParentFormationTestHeader(context, entities);
		}

        /// <summary>
        /// The parent here is FormationTestHeader, checked through FormationTestHeaderId. The same
        /// two stages run: first in memory, then, outside unit-test mode, against
        /// FormationTestHeaderSet.
        /// </summary>
        internal static void ValidateParentFormationTestHeader(KingdomContextWrapped context, IEnumerable<TestSurfacePressure> entities)
        {
            // A surface pressure with FormationTestHeaderId at or below zero and no header object
            // is reported without any database query.
            foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.FormationTestHeader == null 
                                                                                   && e.ChangeTracker.State != ObjectState.Detached 
                                                                                   && e.FormationTestHeaderId <= 0))
            {
                ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "FormationTestHeader", "TestSurfacePressure")));
            }

            if (!context.Context.UnitTestMode)
            {
                var entitiesWithParents = entities.Where(e => e.IsEntityValid).Where(e => e.FormationTestHeader == null
                                                                                         && e.ChangeTracker.State != ObjectState.Detached);

                ValidateFormationTestHeaderExistence(context, entitiesWithParents);

                // Modified entities are passed to ParentIdCanNotBeModified with the
                // FormationTestHeaderId names.
                foreach (var entity in entities.Where(e => e.IsEntityValid).Where(e => e.ChangeTracker.State == ObjectState.Modified))
                {
                    entity.ParentIdCanNotBeModified(entity.FormationTestHeaderId, "FormationTestHeaderId", "FormationTestHeader", ValidationErrorHandler);
                }
            }
        }

        /// <summary>
        /// With ids 3, 3 and 8 the lookup receives [3, 8]. If only 3 comes back, each entity with
        /// id 8 gets a MissingParentException naming FormationTestHeader.
        /// </summary>
        internal static void ValidateFormationTestHeaderExistence(KingdomContextWrapped context, IEnumerable<TestSurfacePressure> entitiesWithParents)
        {
            if (entitiesWithParents.Any())
            {
                var ids = entitiesWithParents.Select(e => e.FormationTestHeaderId).Distinct().ToList();                
                var databaseIds = context.FormationTestHeaderSet.LoadDatabaseIdsFromGivenIds(ids);

                foreach (var entity in entitiesWithParents)
                {
                    if (!databaseIds.Contains(entity.FormationTestHeaderId))
                    {
                        ValidationErrorHandler(entity, new MissingParentException(String.Format(CultureInfo.CurrentUICulture, Callemex.Entities.Data.Properties.Resources.MissingParentEntity, "FormationTestHeader", "TestSurfacePressure")));
                    }
                }
            }
        }

        #endregion
        

        #region TForecast

        /// <summary>
        /// Runs no parent, reference or natural-key checks for this type. Each entity goes only
        /// through VerifyDatabaseIntegrityAuto, and a failure is reported and the loop continues.
        /// </summary>
        internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TForecast> entities)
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
		
		#endregion
		
		
		#region TForecastTemplate

		/// <summary>
		/// Runs only the per-entity integrity check. An exception from one template is handed to
		/// the handler and does not stop the rest.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TForecastTemplate> entities)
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
		
		#endregion
		
		
		#region TimeDepthData

		/// <summary>
		/// Checks natural-key uniqueness across the whole set before any per-entity integrity check
		/// runs.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TimeDepthData> entities)
        {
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
		
		#endregion
		
		
		#region TIntervalDateTimeValue

		/// <summary>
		/// Like TimeDepthData, runs the natural-key uniqueness check first and then verifies each
		/// entity inside its own try/catch.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TIntervalDateTimeValue> entities)
        {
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
		
		#endregion
		
		
		#region TLogNameAlias

		/// <summary>
		/// Runs only the integrity check. An empty sequence produces no calls and no reports.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TLogNameAlias> entities)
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
		
		#endregion
		
		
		#region TLogTemplate

		/// <summary>
		/// Verifies each template on its own, and errors are routed through ValidationErrorHandler.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TLogTemplate> entities)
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
		
		#endregion
		
		
		#region TPointSetAttributes

		/// <summary>
		/// Runs no set-wide checks. Each entity's integrity failure is reported against that
		/// entity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TPointSetAttributes> entities)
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
		
		#endregion
		
		
		#region TProductionVolumeHistory

		/// <summary>
		/// Runs only the integrity check. Exceptions are caught per entity, so one bad row does not
		/// hide problems in the others.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TProductionVolumeHistory> entities)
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
		
		#endregion
		
		
		#region TRasterLogTrack

		/// <summary>
		/// Verifies each raster log track independently, with no natural-key or parent checks.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TRasterLogTrack> entities)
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
		
		#endregion
		
		
		#region TreatmentFluidType

		/// <summary>
		/// Runs only the integrity check. Each failure is reported against the fluid type that
		/// raised it.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TreatmentFluidType> entities)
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
		
		#endregion
		
		
		#region TreatmentStatus

		/// <summary>
		/// Verifies each status entity on its own through VerifyDatabaseIntegrityAuto.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TreatmentStatus> entities)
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
		
		#endregion
		
		
		#region TreatmentType

		/// <summary>
		/// Runs the per-entity integrity check only, and exceptions are converted into handler
		/// calls.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TreatmentType> entities)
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
		
		#endregion
		
		
		#region TSynthetic

		/// <summary>
		/// Runs no set-wide checks. Each synthetic entity is verified inside its own try/catch.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TSynthetic> entities)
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
		
		#endregion
		
		
		#region TTestAof

		/// <summary>
		/// Runs only the integrity check. The loop continues after a reported failure.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TTestAof> entities)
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
		
		#endregion
		
		
		#region TTestAof4pt

		/// <summary>
		/// Verifies each entity independently. A thrown exception is passed to the handler with its
		/// entity.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TTestAof4pt> entities)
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
		
		#endregion
		
		
		#region TTestBottomHolePressure

		/// <summary>
		/// Runs only the per-entity integrity check, with failures reported and the loop
		/// continuing.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TTestBottomHolePressure> entities)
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
		
		#endregion
		
		
		#region TTestFormation

		/// <summary>
		/// The only type in the later part of this class besides TimeDepthData and
		/// TIntervalDateTimeValue that checks natural-key uniqueness before the per-entity
		/// verification.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TTestFormation> entities)
        {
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
		
		#endregion
		
		
		#region TTestHeader

		/// <summary>
		/// Runs no parent or natural-key checks for test headers. Each one is verified alone, and
		/// failures are reported through the handler.
		/// </summary>
		internal static void ValidateSet(KingdomContextWrapped context, IEnumerable<TTestHeader> entities)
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
		
		#endregion
		
		#endregion

    }
}

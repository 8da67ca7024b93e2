/*
 * Checks collections of change-tracked entities for four problems: a missing parent, a parent id
 * not found in the database, a changed parent id, and an invalid reference id. Each problem is
 * passed with its entity to ValidationErrorHandler instead of being thrown, so one call can report
 * many entities. Each ValidateSet overload runs parent checks first, then reference checks where
 * the type has them, then natural-key uniqueness, then per-entity integrity verification. When
 * context.Context.UnitTestMode is set, the database lookups and the changed-parent-id checks are
 * skipped, and only the local id checks remain. Each existence check sends the distinct ids it
 * collects to LoadDatabaseIdsFromGivenIds in one call.
 */
using System.Linq;

namespace Callemex.Entities.Data
{
   internal static partial class KingdomContextValidator
   {
      #region TestAof Methods

      ///<summary>
      /// ValidateParentTestSurfacePressure validates that a non-null TestSurfacePressure is realized and it is related to the TestAof.
      ///</summary>
      internal static void ValidateParentTestSurfacePressure(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestAof> entities)
      {
         // test ID unrealized
         var entitiesTestSurfacePressureIdUnrealized = entities
             .Where(e => e.IsEntityValid)
             .Where(e => e.TestSurfacePressure == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.TestSurfacePressureId <= 0);
         // The Where clauses are deferred, so the query runs when this loop enumerates it. An
         // entity is reported only if it has no loaded TestSurfacePressure, is not Deleted and has
         // an id of zero or less. For example, an Added entity with a null parent and id 0 is
         // reported here, while one with id 12 is left for the database check below.
         foreach(TestAof entity in entitiesTestSurfacePressureIdUnrealized)
         {
            // The MissingParentEntity resource is filled with the parent type name first and the
            // child type name second, using CurrentUICulture.
            var exception = new Callemex.Exceptions.MissingParentException(
               string.Format(System.Globalization.CultureInfo.CurrentUICulture
                  , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                  , "TestSurfacePressure"
                  , "TestAof"));
            // The exception is handed to the handler together with the entity rather than thrown,
            // so the loop goes on and every matching entity gets its own report.
            ValidationErrorHandler.Invoke(entity, exception);
         }

         // In unit test mode both the database existence check and the changed-parent-id check are
         // skipped, and only the id test above takes effect.
         if (!context.Context.UnitTestMode)
         {
            #region unit test related
            // Model tests by definition work only with a local subset of objects so database verification cannot be performed.
            // test ID is unloaded
            var entitiesIdLoadedParentUnloaded = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.TestSurfacePressure == null
                  && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted
                  );

            // This filter has no id test, so entities already reported above for an id of zero or
            // less are also sent to the database lookup. Entities whose parent object is loaded
            // are left out.
            ValidateTestSurfacePressureExistence(context, entitiesIdLoadedParentUnloaded);

            // Only entities tracked as Modified reach the check below; Added, Unchanged and
            // Deleted entities are not passed to it.
            var modifiedObjects = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

            // Verify that the test parent id cannot be modified
            foreach(TestAof entity in modifiedObjects)
            {
               // Passes the current parent id, the id property name, the parent name and the same
               // handler, so errors found there are reported the same way as the missing-parent
               // errors.
               entity.ParentIdCanNotBeModified(entity.TestSurfacePressureId, "TestSurfacePressureId", "TestSurfacePressure", ValidationErrorHandler);
            }
            #endregion
         }
      }


      ///<summary>
      /// ValidateTestSurfacePressureExistence validates that TestSurfacePressure of the TestAof exist in database.
      ///</summary>
      internal static void ValidateTestSurfacePressureExistence(KingdomContextWrapped context, 
         System.Collections.Generic.IEnumerable<TestAof> entitiesWithParents)
      {
         // Any() avoids a database call when nothing needs checking. Because the argument is a
         // deferred query, this call, the Select and the foreach each run the filter over the
         // source entities again.
         if (entitiesWithParents.Any())
         {
            // Distinct sends each parent id once, and ToList fixes the list before the lookup. For
            // example, children holding ids 5, 5 and 9 give the list [5, 9].
            var entitiesParentIds = entitiesWithParents.Select(e => e.TestSurfacePressureId).Distinct().ToList();

            // The result is only queried with Contains below. A parent id missing from it causes
            // an error for every child that carries that id.
            var parentIdsDatabase = context.TestSurfacePressureSet.LoadDatabaseIdsFromGivenIds<TestSurfacePressure>(entitiesParentIds);
            foreach(var entity in entitiesWithParents)
            {
               // Continuing the example, if the lookup returns only 5, both children with id 5
               // pass and the child with id 9 is reported.
               if (!parentIdsDatabase.Contains(entity.TestSurfacePressureId))
               {
                  var exception = new Callemex.Exceptions.MissingParentException(
                     string.Format(System.Globalization.CultureInfo.CurrentUICulture
                        , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                        , "TestSurfacePressure"
                        , "TestAof"));
                  // The error is reported through the handler, and the loop continues with the
                  // remaining children.
                  ValidationErrorHandler.Invoke(entity, exception);
               }
            }
         }
      }
      #endregion
      
      #region TestAof4Point Methods

      /// <summary>
      /// Runs the checks for TestAof4Point in a fixed order: parent checks, then natural-key
      /// uniqueness, then per-entity integrity. No step filters out entities that an earlier step
      /// reported, so one entity can collect errors from several steps.
      /// </summary>
      internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestAof4Point> entities)
      {
         // Overload resolution on IEnumerable<TestAof4Point> selects the TestAof4Point version of
         // this method below.
         ValidateParentIdWhenParentIsNull(context, entities);

         // This call receives the whole input, including entities that the parent check reported.
         ValidateNaturalKeyUniqueness(context, entities);

         // Integrity validations
         foreach (var entity in entities)
         {
            // The try is inside the loop, so an exception for one entity is reported and the next
            // entity is still verified. This loop does not filter by IsEntityValid.
            try
            {
               // The overload is chosen by the static type TestAof4Point.
               VerifyDatabaseIntegrityAuto(context, entity);
            }
            catch (System.Exception ex)
            {
               // This catches every exception type, so any failure in the integrity check becomes
               // a validation error for this entity and does not end ValidateSet.
               ValidationErrorHandler.Invoke(entity, ex);
            }
         }
      }

      ///<summary>
      /// ValidateParentIdWhenParentIsNull validates ParentId only when Parent is null
      ///</summary>
      internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestAof4Point> entities)
      {
         // TestAof4Point has a single parent relation here, so this method forwards to that one
         // check.
         ValidateParentTestAof(context, entities);
      }

      ///<summary>
      /// ValidateParentTestAof validates that a non-null TestAof is realized and it is related to the TestAof4Point.
      ///</summary>
      internal static void ValidateParentTestAof(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestAof4Point> entities)
      {
         // test ID unrealized
         var entitiesTestAofIdUnrealized = entities
             .Where(e => e.IsEntityValid)
             .Where(e => e.TestAof == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.TestAofId <= 0);
         // A TestAof4Point with a null TestAof, a state other than Deleted and a TestAofId of -1
         // is reported. With TestAofId 30, it is left for ValidateTestAofExistence.
         foreach(TestAof4Point entity in entitiesTestAofIdUnrealized)
         {
            // The arguments are "TestAof" as the parent and "TestAof4Point" as the child.
            var exception = new Callemex.Exceptions.MissingParentException(
               string.Format(System.Globalization.CultureInfo.CurrentUICulture
                  , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                  , "TestAof"
                  , "TestAof4Point"));
            // Each failing entity is reported once in this loop. It may be reported again by the
            // database check below if its id is not found there.
            ValidationErrorHandler.Invoke(entity, exception);
         }

         // Outside unit test mode, the database and changed-id checks below run after the local id
         // check.
         if (!context.Context.UnitTestMode)
         {
            #region unit test related
            // Model tests by definition work only with a local subset of objects so database verification cannot be performed.
            // test ID is unloaded
            var entitiesIdLoadedParentUnloaded = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.TestAof == null
                  && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted
                  );

            // Non-deleted entities with no loaded TestAof are looked up by TestAofId, whatever
            // that id's value.
            ValidateTestAofExistence(context, entitiesIdLoadedParentUnloaded);

            // Only valid entities in the Modified state are collected.
            var modifiedObjects = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

            // Verify that the test parent id cannot be modified
            foreach(TestAof4Point entity in modifiedObjects)
            {
               // Called once for each modified entity, with TestAofId as the current value.
               entity.ParentIdCanNotBeModified(entity.TestAofId, "TestAofId", "TestAof", ValidationErrorHandler);
            }
            #endregion
         }
      }


      ///<summary>
      /// ValidateTestAofExistence validates that TestAof of the TestAof4Point exist in database.
      ///</summary>
      internal static void ValidateTestAofExistence(KingdomContextWrapped context, 
         System.Collections.Generic.IEnumerable<TestAof4Point> entitiesWithParents)
      {
         // Returns without any lookup when the filtered sequence is empty.
         if (entitiesWithParents.Any())
         {
            // For example, TestAofIds 3, 8 and 8 become [3, 8].
            var entitiesParentIds = entitiesWithParents.Select(e => e.TestAofId).Distinct().ToList();

            // The lookup is made against TestAofSet with the TestAof type argument.
            var parentIdsDatabase = context.TestAofSet.LoadDatabaseIdsFromGivenIds<TestAof>(entitiesParentIds);
            // This loop enumerates the deferred filter a third time.
            foreach(var entity in entitiesWithParents)
            {
               // A child whose TestAofId is not in the returned ids is reported.
               if (!parentIdsDatabase.Contains(entity.TestAofId))
               {
                  // The message uses the same resource and argument order as the local id check,
                  // so both failures read alike.
                  var exception = new Callemex.Exceptions.MissingParentException(
                     string.Format(System.Globalization.CultureInfo.CurrentUICulture
                        , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                        , "TestAof"
                        , "TestAof4Point"));
                  // Reported through the handler; no exception leaves this method.
                  ValidationErrorHandler.Invoke(entity, exception);
               }
            }
         }
      }
      #endregion
      
      #region TestBottomHolePressure Methods

      /// <summary>
      /// Same order as the other ValidateSet overloads, for TestBottomHolePressure, whose parent is
      /// FormationTestHeader.
      /// </summary>
      internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestBottomHolePressure> entities)
      {
         // Selects the TestBottomHolePressure overload.
         ValidateParentIdWhenParentIsNull(context, entities);

         // Uniqueness is checked over all input entities.
         ValidateNaturalKeyUniqueness(context, entities);

         // Integrity validations
         foreach (var entity in entities)
         {
            // One failing entity does not stop verification of the others.
            try
            {
               // The overload is chosen by the static type TestBottomHolePressure.
               VerifyDatabaseIntegrityAuto(context, entity);
            }
            catch (System.Exception ex)
            {
               // Any exception type is passed to the handler with this entity.
               ValidationErrorHandler.Invoke(entity, ex);
            }
         }
      }

      ///<summary>
      /// ValidateParentIdWhenParentIsNull validates ParentId only when Parent is null
      ///</summary>
      internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestBottomHolePressure> entities)
      {
         // TestBottomHolePressure has only the FormationTestHeader parent here.
         ValidateParentFormationTestHeader(context, entities);
      }

      ///<summary>
      /// ValidateParentFormationTestHeader validates that a non-null FormationTestHeader is realized and it is related to the TestBottomHolePressure.
      ///</summary>
      internal static void ValidateParentFormationTestHeader(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestBottomHolePressure> entities)
      {
         // test ID unrealized
         var entitiesFormationTestHeaderIdUnrealized = entities
             .Where(e => e.IsEntityValid)
             .Where(e => e.FormationTestHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.FormationTestHeaderId <= 0);
         // A non-deleted entity with no loaded FormationTestHeader and a FormationTestHeaderId of
         // zero or less is reported.
         foreach(TestBottomHolePressure entity in entitiesFormationTestHeaderIdUnrealized)
         {
            // The arguments are "FormationTestHeader" as the parent and "TestBottomHolePressure"
            // as the child.
            var exception = new Callemex.Exceptions.MissingParentException(
               string.Format(System.Globalization.CultureInfo.CurrentUICulture
                  , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                  , "FormationTestHeader"
                  , "TestBottomHolePressure"));
            // The report goes through the handler and is not thrown.
            ValidationErrorHandler.Invoke(entity, exception);
         }

         // Unit test mode skips the database lookup and the changed-id check.
         if (!context.Context.UnitTestMode)
         {
            #region unit test related
            // Model tests by definition work only with a local subset of objects so database verification cannot be performed.
            // test ID is unloaded
            var entitiesIdLoadedParentUnloaded = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.FormationTestHeader == null
                  && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted
                  );

            // Entities with no loaded parent are checked against the database by
            // FormationTestHeaderId.
            ValidateFormationTestHeaderExistence(context, entitiesIdLoadedParentUnloaded);

            // Only Modified entities, among those that are valid.
            var modifiedObjects = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

            // Verify that the test parent id cannot be modified
            foreach(TestBottomHolePressure entity in modifiedObjects)
            {
               // Passes FormationTestHeaderId as the current parent id.
               entity.ParentIdCanNotBeModified(entity.FormationTestHeaderId, "FormationTestHeaderId", "FormationTestHeader", ValidationErrorHandler);
            }
            #endregion
         }
      }


      ///<summary>
      /// ValidateFormationTestHeaderExistence validates that FormationTestHeader of the TestBottomHolePressure exist in database.
      ///</summary>
      internal static void ValidateFormationTestHeaderExistence(KingdomContextWrapped context, 
         System.Collections.Generic.IEnumerable<TestBottomHolePressure> entitiesWithParents)
      {
         // Empty input means no database call.
         if (entitiesWithParents.Any())
         {
            // Duplicate FormationTestHeaderIds are collapsed before the lookup.
            var entitiesParentIds = entitiesWithParents.Select(e => e.FormationTestHeaderId).Distinct().ToList();

            // The lookup is made against FormationTestHeaderSet.
            var parentIdsDatabase = context.FormationTestHeaderSet.LoadDatabaseIdsFromGivenIds<FormationTestHeader>(entitiesParentIds);
            // Every entity is compared, including those whose ids were merged by Distinct.
            foreach(var entity in entitiesWithParents)
            {
               // An id absent from the result fails every child that holds it.
               if (!parentIdsDatabase.Contains(entity.FormationTestHeaderId))
               {
                  // This message is built the same way as the local id check message.
                  var exception = new Callemex.Exceptions.MissingParentException(
                     string.Format(System.Globalization.CultureInfo.CurrentUICulture
                        , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                        , "FormationTestHeader"
                        , "TestBottomHolePressure"));
                  // Reported through the handler.
                  ValidationErrorHandler.Invoke(entity, exception);
               }
            }
         }
      }
      #endregion
      
      #region TestFormation Methods

      /// <summary>
      /// TestFormation follows the same three-stage order, with FormationTestHeader as its parent.
      /// </summary>
      internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestFormation> entities)
      {
         // Selects the TestFormation overload.
         ValidateParentIdWhenParentIsNull(context, entities);

         // The uniqueness check is not narrowed by the parent results.
         ValidateNaturalKeyUniqueness(context, entities);

         // Integrity validations
         foreach (var entity in entities)
         {
            // Errors are isolated to each entity.
            try
            {
               // The overload is chosen by the static type TestFormation.
               VerifyDatabaseIntegrityAuto(context, entity);
            }
            catch (System.Exception ex)
            {
               // The caught exception is reported as it is.
               ValidationErrorHandler.Invoke(entity, ex);
            }
         }
      }

      ///<summary>
      /// ValidateParentIdWhenParentIsNull validates ParentId only when Parent is null
      ///</summary>
      internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestFormation> entities)
      {
         // TestFormation has only the FormationTestHeader parent here.
         ValidateParentFormationTestHeader(context, entities);
      }

      ///<summary>
      /// ValidateParentFormationTestHeader validates that a non-null FormationTestHeader is realized and it is related to the TestFormation.
      ///</summary>
      internal static void ValidateParentFormationTestHeader(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestFormation> entities)
      {
         // test ID unrealized
         var entitiesFormationTestHeaderIdUnrealized = entities
             .Where(e => e.IsEntityValid)
             .Where(e => e.FormationTestHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.FormationTestHeaderId <= 0);
         // For example, an Added TestFormation with a null parent and FormationTestHeaderId 0 is
         // reported. The same entity in the Deleted state is skipped.
         foreach(TestFormation entity in entitiesFormationTestHeaderIdUnrealized)
         {
            // The arguments are "FormationTestHeader" as the parent and "TestFormation" as the
            // child.
            var exception = new Callemex.Exceptions.MissingParentException(
               string.Format(System.Globalization.CultureInfo.CurrentUICulture
                  , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                  , "FormationTestHeader"
                  , "TestFormation"));
            // The report goes through the handler.
            ValidationErrorHandler.Invoke(entity, exception);
         }

         // Database work is skipped in unit test mode.
         if (!context.Context.UnitTestMode)
         {
            #region unit test related
            // Model tests by definition work only with a local subset of objects so database verification cannot be performed.
            // test ID is unloaded
            var entitiesIdLoadedParentUnloaded = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.FormationTestHeader == null
                  && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted
                  );

            // Also includes entities already reported for a non-positive id.
            ValidateFormationTestHeaderExistence(context, entitiesIdLoadedParentUnloaded);

            // Only Modified entities are collected.
            var modifiedObjects = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

            // Verify that the test parent id cannot be modified
            foreach(TestFormation entity in modifiedObjects)
            {
               // Passes FormationTestHeaderId as the current value.
               entity.ParentIdCanNotBeModified(entity.FormationTestHeaderId, "FormationTestHeaderId", "FormationTestHeader", ValidationErrorHandler);
            }
            #endregion
         }
      }


      ///<summary>
      /// ValidateFormationTestHeaderExistence validates that FormationTestHeader of the TestFormation exist in database.
      ///</summary>
      internal static void ValidateFormationTestHeaderExistence(KingdomContextWrapped context, 
         System.Collections.Generic.IEnumerable<TestFormation> entitiesWithParents)
      {
         // Skips the lookup when there are no entities.
         if (entitiesWithParents.Any())
         {
            // Ids 2, 2 and 2 become [2], so three children share one lookup entry.
            var entitiesParentIds = entitiesWithParents.Select(e => e.FormationTestHeaderId).Distinct().ToList();

            // The lookup is made against FormationTestHeaderSet.
            var parentIdsDatabase = context.FormationTestHeaderSet.LoadDatabaseIdsFromGivenIds<FormationTestHeader>(entitiesParentIds);
            // Each child is checked on its own.
            foreach(var entity in entitiesWithParents)
            {
               // A child is reported if its id is missing from the database result.
               if (!parentIdsDatabase.Contains(entity.FormationTestHeaderId))
               {
                  // The message names FormationTestHeader and TestFormation.
                  var exception = new Callemex.Exceptions.MissingParentException(
                     string.Format(System.Globalization.CultureInfo.CurrentUICulture
                        , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                        , "FormationTestHeader"
                        , "TestFormation"));
                  // Reported through the handler.
                  ValidationErrorHandler.Invoke(entity, exception);
               }
            }
         }
      }
      #endregion
      
      #region TestInitialPotential Methods

      /// <summary>
      /// TestInitialPotential adds a reference-id step between the parent check and the uniqueness
      /// check.
      /// </summary>
      internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // Checks the ProductionTestHeader parent.
         ValidateParentIdWhenParentIsNull(context, entities);
         // Checks ProductionTypeId against the SharedNameBase set.
         ValidateReferenceId(context, entities);
         // Runs after both id checks, over all entities.
         ValidateNaturalKeyUniqueness(context, entities);

         // Integrity validations
         foreach (var entity in entities)
         {
            // Each entity's integrity check is guarded on its own.
            try
            {
               // The overload is chosen by the static type TestInitialPotential.
               VerifyDatabaseIntegrityAuto(context, entity);
            }
            catch (System.Exception ex)
            {
               // Any exception becomes a validation error for this entity.
               ValidationErrorHandler.Invoke(entity, ex);
            }
            
         }
      }

      ///<summary>
      /// ValidateReferenceId validates ReferenceId, i.e., ReferenceProductionTypeId
      ///</summary>
      internal static void ValidateReferenceId(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // ProductionTypeId is the only reference id checked for this type.
         ValidateReferenceProductionTypeId(context, entities);
      }


      ///<summary>
      /// ValidateReferenceProductionTypeId validates that if ProductionType is null, ProductionTypeId is valid.
      ///</summary>
      internal static void ValidateReferenceProductionTypeId(KingdomContextWrapped context,
         System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // Selects valid entities whose ProductionType object is not loaded and whose nullable
         // ProductionTypeId holds a value above 0. The key test limits this to entities whose
         // change tracker holds an original value for ProductionTypeId. For example,
         // ProductionTypeId 14 with that key present is checked, while a null or 0 id is skipped.
         // The query is deferred, so in unit test mode it is never run.
         var modifiedObjects = entities
            .Where(e => e.IsEntityValid)
            .Where(e => e.ProductionType.IsNull() && e.ProductionTypeId.IsNotNull() && e.ProductionTypeId > 0 
               && e.ChangeTracker.OriginalValues.ContainsKey("ProductionTypeId"));
         // The reference check needs the database, so it is skipped in unit test mode.
         if (!context.Context.UnitTestMode)
         {
            // Receives the deferred query built above.
            ValidateProductionTypeExistence(context, modifiedObjects);
         }
      }

      /// <summary>
      /// Checks that each selected ProductionTypeId exists in the database, and reports an
      /// InvalidDataException for each one that does not.
      /// </summary>
      internal static void ValidateProductionTypeExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // No lookup is made for an empty selection.
         if (entities.Any())
         {
            // .Value is read without a null test; the calling filter passes only entities whose
            // ProductionTypeId is non-null and above 0. Distinct is not materialized, so the
            // lookup receives a deferred sequence.
            var entitiesParentIds = entities.Select(e=>e.ProductionTypeId.Value).Distinct();
            // Ids are checked against the SharedNameBase set, not a set specific to
            // ProductionType.
            var parentIdsDatabase = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds<SharedNameBase>(entitiesParentIds);
            // Every selected entity is compared against the returned ids.
            foreach (var entity in entities)
            {
               // For example, ids [14, 20] where only 14 is returned: the entity with 20 is
               // reported.
               if (!parentIdsDatabase.Contains(entity.ProductionTypeId.Value))
               {
                  // This message comes from the ReferenceIdInvalid resource, with the entity name
                  // and property name, and is formatted with CurrentCulture, while the
                  // missing-parent messages use CurrentUICulture.
                  ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid,
                     "TestInitialPotential",
                     "ProductionTypeId")));
               }
            }
         }
      }

      ///<summary>
      /// ValidateParentIdWhenParentIsNull validates ParentId only when Parent is null
      ///</summary>
      internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // ProductionTestHeader is the only parent checked for this type.
         ValidateParentProductionTestHeader(context, entities);
      }

      ///<summary>
      /// ValidateParentProductionTestHeader validates that a non-null ProductionTestHeader is realized and it is related to the TestInitialPotential.
      ///</summary>
      internal static void ValidateParentProductionTestHeader(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotential> entities)
      {
         // test ID unrealized
         var entitiesProductionTestHeaderIdUnrealized = entities
             .Where(e => e.IsEntityValid)
             .Where(e => e.ProductionTestHeader == null && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted && e.ProductionTestHeaderId <= 0);
         // A non-deleted entity with no loaded ProductionTestHeader and a ProductionTestHeaderId
         // of zero or less is reported.
         foreach(TestInitialPotential entity in entitiesProductionTestHeaderIdUnrealized)
         {
            // The arguments are "ProductionTestHeader" as the parent and "TestInitialPotential" as
            // the child.
            var exception = new Callemex.Exceptions.MissingParentException(
               string.Format(System.Globalization.CultureInfo.CurrentUICulture
                  , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                  , "ProductionTestHeader"
                  , "TestInitialPotential"));
            // Reported through the handler.
            ValidationErrorHandler.Invoke(entity, exception);
         }

         // Unit test mode stops here.
         if (!context.Context.UnitTestMode)
         {
            #region unit test related
            // Model tests by definition work only with a local subset of objects so database verification cannot be performed.
            // test ID is unloaded
            var entitiesIdLoadedParentUnloaded = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ProductionTestHeader == null
                  && e.ChangeTracker.State != Callemex.Data.Objects.ObjectState.Deleted
                  );

            // Entities with no loaded parent are looked up by ProductionTestHeaderId.
            ValidateProductionTestHeaderExistence(context, entitiesIdLoadedParentUnloaded);

            // Modified entities only.
            var modifiedObjects = entities
               .Where(e => e.IsEntityValid)
               .Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified);

            // Verify that the test parent id cannot be modified
            foreach(TestInitialPotential entity in modifiedObjects)
            {
               // Passes ProductionTestHeaderId as the current parent id.
               entity.ParentIdCanNotBeModified(entity.ProductionTestHeaderId, "ProductionTestHeaderId", "ProductionTestHeader", ValidationErrorHandler);
            }
            #endregion
         }
      }


      ///<summary>
      /// ValidateProductionTestHeaderExistence validates that ProductionTestHeader of the TestInitialPotential exist in database.
      ///</summary>
      internal static void ValidateProductionTestHeaderExistence(KingdomContextWrapped context, 
         System.Collections.Generic.IEnumerable<TestInitialPotential> entitiesWithParents)
      {
         // Returns early for empty input.
         if (entitiesWithParents.Any())
         {
            // Ids are collapsed and materialized before the lookup.
            var entitiesParentIds = entitiesWithParents.Select(e => e.ProductionTestHeaderId).Distinct().ToList();

            // The lookup is made against ProductionTestHeaderSet.
            var parentIdsDatabase = context.ProductionTestHeaderSet.LoadDatabaseIdsFromGivenIds<ProductionTestHeader>(entitiesParentIds);
            // Each child is checked.
            foreach(var entity in entitiesWithParents)
            {
               // A missing id fails every child that holds it.
               if (!parentIdsDatabase.Contains(entity.ProductionTestHeaderId))
               {
                  // The message names ProductionTestHeader and TestInitialPotential.
                  var exception = new Callemex.Exceptions.MissingParentException(
                     string.Format(System.Globalization.CultureInfo.CurrentUICulture
                        , Callemex.Entities.Data.Properties.Resources.MissingParentEntity
                        , "ProductionTestHeader"
                        , "TestInitialPotential"));
                  // Reported through the handler.
                  ValidationErrorHandler.Invoke(entity, exception);
               }
            }
         }
      }
      #endregion
      
      #region TestInitialPotentialPerforation Methods

      /// <summary>
      /// TestInitialPotentialPerforation uses the same four steps as TestInitialPotential, with a
      /// TestInitialPotential parent and a PerforationStatusId reference.
      /// </summary>
      internal static void ValidateSet(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotentialPerforation> entities)
      {
         // Checks the TestInitialPotential parent.
         ValidateParentIdWhenParentIsNull(context, entities);
         // Checks PerforationStatusId.
         ValidateReferenceId(context, entities);
         // Uniqueness is checked over all input entities.
         ValidateNaturalKeyUniqueness(context, entities);

         // Integrity validations
         foreach (var entity in entities)
         {
            // Failures are kept per entity.
            try
            {
               // The overload is chosen by the static type TestInitialPotentialPerforation.
               VerifyDatabaseIntegrityAuto(context, entity);
            }
            catch (System.Exception ex)
            {
               // Any exception type is reported with this entity.
               ValidationErrorHandler.Invoke(entity, ex);
            }
            
         }
      }

      ///<summary>
      /// ValidateReferenceId validates ReferenceId, i.e., ReferencePerforationStatusId
      ///</summary>
      internal static void ValidateReferenceId(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotentialPerforation> entities)
      {
         // PerforationStatusId is the only reference id checked for this type.
         ValidateReferencePerforationStatusId(context, entities);
      }


      ///<summary>
      /// ValidateReferencePerforationStatusId validates that if PerforationStatus is null, PerforationStatusId is valid.
      ///</summary>
      internal static void ValidateReferencePerforationStatusId(KingdomContextWrapped context,
         System.Collections.Generic.IEnumerable<TestInitialPotentialPerforation> entities)
      {
         // Selects entities whose PerforationStatus is not loaded, whose PerforationStatusId is
         // above 0 and whose change tracker holds an original value for PerforationStatusId. The
         // query runs only if the existence check below enumerates it.
         var modifiedObjects = entities
            .Where(e => e.IsEntityValid)
            .Where(e => e.PerforationStatus.IsNull() && e.PerforationStatusId.IsNotNull() && e.PerforationStatusId > 0 
               && e.ChangeTracker.OriginalValues.ContainsKey("PerforationStatusId"));
         // Skipped in unit test mode.
         if (!context.Context.UnitTestMode)
         {
            // Receives the deferred selection.
            ValidatePerforationStatusExistence(context, modifiedObjects);
         }
      }

      /// <summary>
      /// Checks the selected PerforationStatusId values against the database, using the same steps
      /// as the ProductionTypeId check.
      /// </summary>
      internal static void ValidatePerforationStatusExistence(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotentialPerforation> entities)
      {
         // No database call is made for an empty selection.
         if (entities.Any())
         {
            // The filter above guarantees a value, so .Value is read directly.
            var entitiesParentIds = entities.Select(e=>e.PerforationStatusId.Value).Distinct();
            // This reference is also resolved against the SharedNameBase set.
            var parentIdsDatabase = context.SharedNameBaseSet.LoadDatabaseIdsFromGivenIds<SharedNameBase>(entitiesParentIds);
            // Every selected entity is compared.
            foreach (var entity in entities)
            {
               // An id absent from the result is reported.
               if (!parentIdsDatabase.Contains(entity.PerforationStatusId.Value))
               {
                  // The arguments name TestInitialPotentialPerforation and PerforationStatusId,
                  // formatted with CurrentCulture.
                  ValidationErrorHandler.Invoke(entity, new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture,
                     Callemex.Entities.Data.Properties.Resources.ReferenceIdInvalid,
                     "TestInitialPotentialPerforation",
                     "PerforationStatusId")));
               }
            }
         }
      }

      ///<summary>
      /// ValidateParentIdWhenParentIsNull validates ParentId only when Parent is null
      ///</summary>
      internal static void ValidateParentIdWhenParentIsNull(KingdomContextWrapped context, System.Collections.Generic.IEnumerable<TestInitialPotentialPerforation> entities)
      {
         // Forwards to the single parent check, for the TestInitialPotential parent.
         ValidateParentTestInitialPotential(context, entities);
      }
      #endregion
   }
}

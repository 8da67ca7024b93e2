/*
 * Splits change-tracked view records into the base-table rows behind them, with one SeparateView
 * overload per view type. Each overload filters its views by ChangeTracker.State and passes the
 * Added, Modified and Deleted subsets, in that order, to private overloads of the same name chosen
 * by element type. Added and modified records either build a base row from the view and copy the
 * fields the view names differently, or hand a field-copy lambda to the context's generic
 * SeparateAddedEntity and SeparateModifiedEntity helpers. Rows built here are queued through
 * context.InternalApplyChanges. Most deletes look up the stored row by Id first, and some also
 * clear rows under the related test header.
 */
namespace Callemex.Entities.Data {
    using System.Collections.Generic;
    using System.Linq;
    using Callemex;
    using Callemex.Data.Objects;
    
    internal partial class KingdomContextSeparator {

        /// <summary>
        /// This overload filters for the Deleted state itself, so it accepts an unfiltered
        /// sequence, and hands each matching record to SeparateDeletedEntityWithSharedNameBase.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<SharedNameBase> entities) {
            foreach (var e in entities.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted)) {
                SeparateDeletedEntityWithSharedNameBase(context, e);
            }
        }

        /// <summary>
        /// The three Where filters are deferred, so each subset is evaluated only when its handler
        /// enumerates it. Every SeparateView overload in this class keeps the same add, modify,
        /// delete order.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<Synthetic> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        /// <summary>
        /// Builds a new base row for each added view, then obtains a name row and a display-info
        /// row for it and queues all three.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<Synthetic> entities) {
            foreach (var entity in entities) {
                var synthetic = entity.CreateBaseTableEntityFromViewEntity<TSynthetic>(context);
                // In data-loading mode the view's own owner is kept; otherwise the current author
                // is used. For example, loading a record owned by author 7 while author 3 is
                // current gives 7, and an interactive add gives 3. The chosen id becomes the
                // name's creator and the owner key of the display info.
                int authorId = context.DataLoadingMode ? entity.OwningAuthorId : context.CurrentAuthorId;
                // GetName receives the name, the abbreviation and the "Synthetic" kind. Its Id
                // becomes the NameId of both the new base row and the view, so later lookups
                // through the view's NameId reach the same name row.
                var nameEntity = context.GetName(entity.Name, entity.Abbreviation, "Synthetic");
                nameEntity.CreatorAuthorId = authorId;
                synthetic.NameId = entity.NameId = nameEntity.Id;
                // The display info is keyed by ParentGuid, the NameId just assigned and the chosen
                // author. The modify and delete paths search on these same three keys.
                var displayInfoEntity = context.GetSharedDisplayInfo(ParentGuid, entity.NameId, authorId, entity);                
                displayInfoEntity.EntityCRUDOption = CRUDOption.Create;
                displayInfoEntity.ColorIndexInternal = entity.ColorIndexInternal;
                displayInfoEntity.Visibility = entity.VisibilityInternal;
                // Three rows are queued in this order: the display info, then the synthetic base
                // row, then the name.
                context.InternalApplyChanges(displayInfoEntity);
                context.InternalApplyChanges(synthetic);
                context.InternalApplyChanges(nameEntity);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<Synthetic> entities) {
            foreach (var entity in entities) {
                // This lookup runs before NameId is reassigned below, so it finds the display info
                // stored under the record's old name id. If it ran after the reassignment, a
                // renamed record would not match its existing display info.
                var displayInfoEntity = context.DisplayInfoSet.FirstOrDefault(d => d.ParentIid == ParentGuid && d.ParentId == entity.NameId && d.OwningAuthorId == entity.OwningAuthorId);
                var synthetic = entity.CreateModifiedBaseTableEntityFromViewEntity<TSynthetic, GARRALIN.Kingdom.POCO.TSynthetic>(context, entity.Id);
                // Resolving the name again lets a changed name or abbreviation point the row at
                // another name entry. The resulting id is written to both the base row and the
                // view.
                synthetic.NameId = entity.NameId = context.GetName(entity.Name, entity.Abbreviation, "Synthetic").Id;
                context.InternalApplyChanges(synthetic);
                // If no display info matched the old keys, one is obtained from
                // GetSharedDisplayInfo using the view's owner. Otherwise the found record is
                // repointed at the current name id.
                if (displayInfoEntity == null) {
                    displayInfoEntity = context.GetSharedDisplayInfo(ParentGuid, entity.NameId, entity.OwningAuthorId, entity);
                } else {
                    displayInfoEntity.ParentId = entity.NameId;
                }
                // Update is set in both branches, including for a display info just obtained from
                // GetSharedDisplayInfo.
                displayInfoEntity.EntityCRUDOption = CRUDOption.Update;
                displayInfoEntity.ColorIndexInternal = entity.ColorIndexInternal;
                displayInfoEntity.Visibility = entity.VisibilityInternal;
                context.InternalApplyChanges(displayInfoEntity);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<Synthetic> entities) {
            foreach (var entity in entities) {
                // Only views whose Id matches a stored TSynthetic row are deleted; unmatched ids
                // are skipped without error.
                var synthetic = context.TSyntheticSet.FirstOrDefault(s => s.Id == entity.Id);
                if (synthetic != null) {
                    // The display-info lookup below reads NameId and OwningAuthorId from the
                    // stored row, not from the view, so edits made to the view before deletion do
                    // not change which settings are removed.
                    synthetic.InternalMarkAsDeleted();
                    context.InternalApplyChanges(synthetic);
                    // This lookup matches on parent guid, name id and owner, the same keys used
                    // when the settings were created.
                    var displayInfo = context.DisplayInfoSet.FirstOrDefault(d => d.ParentIid == ParentGuid && d.ParentId == synthetic.NameId && d.OwningAuthorId == synthetic.OwningAuthorId);
                    if (displayInfo != null) {
                        displayInfo.InternalMarkAsDeleted();
                        context.InternalApplyChanges(displayInfo);
                    }
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestAof> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestAof> entities) {
            // The context's generic helper performs the add. The lambda receives the view (a) and
            // the base row (b) and copies the fields whose names differ between them; the third
            // argument is not used. ChokeSize is stored as its ToString text.
            context.SeparateAddedEntity<TestAof, TTestAof>(entities,
                (a, b, c) => { 
                    b.ChokeSizeString = a.ChokeSize.ToString();
                    b.SurfacePressureId = a.TestSurfacePressureId;
                    b.ShutInResPressure = a.ShutInReservoirPressure;
                    b.FlowingResPressure = a.FlowingReservoirPressure;
                    b.CalcAofRate = a.CalculationAofRate;
                    b.Calc4ptAofRate = a.Calculation4ptAofRate;
                });
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestAof> entities) {
            // Applies the same six-field copy as the add path to the row matched in TTestAofSet,
            // so both paths write identical columns.
            context.SeparateModifiedEntity<TestAof, TTestAof>(entities, context.TTestAofSet,
                (a, b, c) => {
                    b.ChokeSizeString = a.ChokeSize.ToString();
                    b.SurfacePressureId = a.TestSurfacePressureId;
                    b.ShutInResPressure = a.ShutInReservoirPressure;
                    b.FlowingResPressure = a.FlowingReservoirPressure;
                    b.CalcAofRate = a.CalculationAofRate;
                    b.Calc4ptAofRate = a.Calculation4ptAofRate;
                });
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestAof> entities) {
            foreach (var entity in entities) {
                // Only a row found by Id in TTestAofSet is marked deleted. No related rows are
                // cleared for this type.
                var tempEntity = context.TTestAofSet.FirstOrDefault(a => a.Id == entity.Id);
                if (tempEntity != null) {
                    tempEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(tempEntity);
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestAof4Point> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestAof4Point> entities) {
            // Copies only the choke size, as text, and the two reservoir pressures. Any other
            // field is left to the generic helper.
            context.SeparateAddedEntity<TestAof4Point, TTestAof4pt>(entities,
                (a, b, c) => {
                    b.ChokeSizeString = a.ChokeSize.ToString();
                    b.FlowingResPressure = a.FlowingReservoirPressure;
                    b.ShutInResPressure = a.ShutInReservoirPressure;
                });
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestAof4Point> entities) {
            // Same three-field copy as the add path, against rows in TTestAof4ptSet.
            context.SeparateModifiedEntity<TestAof4Point, TTestAof4pt>(entities, context.TTestAof4ptSet,
                (a, b, c) => {
                    b.ChokeSizeString = a.ChokeSize.ToString();
                    b.FlowingResPressure = a.FlowingReservoirPressure;
                    b.ShutInResPressure = a.ShutInReservoirPressure;
                });
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestAof4Point> entities) {
            foreach (var entity in entities) {
                // Deletes only when the Id exists in TTestAof4ptSet, with no cascade to a header.
                var tempEntity = context.TTestAof4ptSet.FirstOrDefault(a => a.Id == entity.Id);
                if (tempEntity != null) {
                    tempEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(tempEntity);
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestBottomHolePressure> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestBottomHolePressure> entities) {
            // The lambda is empty, so the new base row receives only what the generic helper
            // copies itself.
            context.SeparateAddedEntity<TestBottomHolePressure, TTestBottomHolePressure>(entities,
                (a, b, c) => {
                });
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestBottomHolePressure> entities) {
            // The lambda is also empty on edit, so only the generic helper's copying applies to
            // the row matched in TTestBottomHolePressureSet.
            context.SeparateModifiedEntity<TestBottomHolePressure, TTestBottomHolePressure>(entities, context.TTestBottomHolePressureSet,
                (a, b, c) => {
                });
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestBottomHolePressure> entities) {
            foreach (var entity in entities) {
                var testBottomHolePressure = context.TTestBottomHolePressureSet.FirstOrDefault(a => a.Id == entity.Id);
                if (testBottomHolePressure != null) {
                    // The header is found through the stored row's FormationTestHeaderId. The rows
                    // under it are removed with DeleteByParentId before the bottom-hole pressure
                    // row itself is marked deleted.
                    var ttestheader = context.TTestHeaderSet.FirstOrDefault(t => t.Id == testBottomHolePressure.FormationTestHeaderId);
                    context.DeleteByParentId(ttestheader);
                    testBottomHolePressure.InternalMarkAsDeleted();
                    context.InternalApplyChanges(testBottomHolePressure);
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestFormation> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestFormation> entities) {
            context.SeparateAddedEntity<TestFormation, TTestFormation>(entities,
                (a, b, c) => {
                    // The header id and initial shut-in pressure are copied under the base table's
                    // column names.
                    b.TestHeaderId = a.FormationTestHeaderId;
                    b.InitalShutInPressure = a.InitialShutInPressure;
                });
        }
        /// <summary>
        /// As on the add path, an edit copies the test header id, so changing the header through
        /// the view is stored here.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestFormation> entities) {
            context.SeparateModifiedEntity<TestFormation, TTestFormation>(entities, context.TTestFormationSet,
                (a, b, c) => {
                    b.TestHeaderId = a.FormationTestHeaderId;
                    b.InitalShutInPressure = a.InitialShutInPressure;
                });
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestFormation> entities) {
            foreach (var entity in entities) {
                var tempEntity = context.TTestFormationSet.FirstOrDefault(a => a.Id == entity.Id);
                if (tempEntity != null) {
                    // Uses the same cascade as bottom-hole pressure, but the header id comes from
                    // the stored row's TestHeaderId.
                    var ttestheader = context.TTestHeaderSet.FirstOrDefault(t => t.Id == tempEntity.TestHeaderId);
                    context.DeleteByParentId(ttestheader);
                    tempEntity.InternalMarkAsDeleted();
                    context.InternalApplyChanges(tempEntity);
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestInitialPotential> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotential> entities) {
            foreach (var entity in entities) {
                // Builds the base row from the view, then links it to the production test header
                // named by the view.
                var tinitialpotentialorproduction = entity.CreateBaseTableEntityFromViewEntity<TTestOfInitialPotentialOrProduction>(context);
                tinitialpotentialorproduction.TestHeaderId = entity.ProductionTestHeaderId;
                // The borehole is taken from the header when the header is loaded, which keeps the
                // view record and the base row consistent with it.
                if (entity.ProductionTestHeader.IsNotNull()) {
                    entity.BoreholeId = entity.ProductionTestHeader.BoreholeId;
                    tinitialpotentialorproduction.BoreholeId = entity.BoreholeId;
                }
                // A missing or non-positive production type becomes -1 on both the view and the
                // row. The HasValue test is needed because a null compared with <= 0 yields false.
                // For example, null gives -1, 0 gives -1, and 4 is left as built.
                if (!entity.ProductionTypeId.HasValue || (entity.ProductionTypeId <= 0)) {
                    tinitialpotentialorproduction.ProductionTypeId = entity.ProductionTypeId = -1;
                }
                context.InternalApplyChanges(tinitialpotentialorproduction);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotential> entities) {
            foreach (var entity in entities) {
                var tinitialpotentialorproduction = entity.CreateModifiedBaseTableEntityFromViewEntity<TTestOfInitialPotentialOrProduction, GARRALIN.Kingdom.POCO.TTestOfInitialPotentialOrProduction>(context, entity.Id);
                // The edit path sets the header id again but does not take BoreholeId from the
                // header as the add path does.
                tinitialpotentialorproduction.TestHeaderId = entity.ProductionTestHeaderId;
                if (!entity.ProductionTypeId.HasValue || (entity.ProductionTypeId <= 0)) {
                    tinitialpotentialorproduction.ProductionTypeId = entity.ProductionTypeId = -1;
                }
                context.InternalApplyChanges(tinitialpotentialorproduction);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotential> entities) {
            foreach (var entity in entities) {
                var temp = context.TTestOfInitialPotentialOrProductionSet .FirstOrDefault(a => a.Id == entity.Id);
                if (temp != null) {
                    // BoreholeId is set to -1 on the stored row before the header's child rows are
                    // deleted and the row is marked deleted.
                    temp.BoreholeId = -1;
                    var tTestHeader = context.TTestHeaderSet.FirstOrDefault(t => t.Id == temp.TestHeaderId);
                    context.DeleteByParentId(tTestHeader);
                    temp.InternalMarkAsDeleted();
                    context.InternalApplyChanges(temp);
                }
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> entities) {
            foreach (var entity in entities) {
                var tperforation = entity.CreateBaseTableEntityFromViewEntity<TTestPerforation>(context);
                // Links the new perforation row to its initial potential test through
                // TestOfInitialPotentialOrProductionId.
                tperforation.TestOfInitialPotentialOrProductionId = entity.TestInitialPotentialId;
                context.InternalApplyChanges(tperforation);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> entities) {
            foreach (var entity in entities) {
                var tperforation = entity.CreateModifiedBaseTableEntityFromViewEntity<TTestPerforation, GARRALIN.Kingdom.POCO.TTestPerforation>(context, entity.Id);
                // The edit rewrites the link, so moving a perforation to another initial potential
                // test through the view is stored.
                tperforation.TestOfInitialPotentialOrProductionId = entity.TestInitialPotentialId;
                context.InternalApplyChanges(tperforation);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialPerforation> entities) {
            foreach (var entity in entities) {
                // There is no lookup here. A stub that carries only the view's Id is marked
                // deleted and queued, so every deleted view record issues a delete, whether or not
                // a row with that Id is loaded.
                var tperforation = new TTestPerforation();
                tperforation.Id = entity.Id;
                tperforation.InternalMarkAsDeleted();
                context.InternalApplyChanges(tperforation);
            }
        }
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> views) {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            foreach (var entity in entities) {
                var ttreatment = entity.CreateBaseTableEntityFromViewEntity<TTestTreatment>(context);
                // Links the new treatment row to its initial potential test, in the same way as
                // perforations.
                ttreatment.TestOfInitialPotentialOrProductionId = entity.TestInitialPotentialId;
                context.InternalApplyChanges(ttreatment);
            }
        }
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            foreach (var entity in entities) {
                var ttreatment = entity.CreateModifiedBaseTableEntityFromViewEntity<TTestTreatment, GARRALIN.Kingdom.POCO.TTestTreatment>(context, entity.Id);
                // The edit rewrites the parent link, so a change of test made through the view is
                // stored.
                ttreatment.TestOfInitialPotentialOrProductionId = entity.TestInitialPotentialId;
                context.InternalApplyChanges(ttreatment);
            }
        }
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<TestInitialPotentialTreatment> entities) {
            foreach (var entity in entities) {
                // As with perforations, a stub carrying only the Id is deleted without first
                // checking TTestTreatment rows for a match.
                var ttreatment = new TTestTreatment();
                ttreatment.Id = entity.Id;
                ttreatment.InternalMarkAsDeleted();
                context.InternalApplyChanges(ttreatment);
            }
        }
    }
}

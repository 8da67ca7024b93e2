/*
 * Converts change-tracked view entities into rows on the base tables of a `KingdomContextWrapped`
 * context, one view type at a time, covering BoreholeTownshipRange, BottomLocationEvent, the
 * completion views and the composite log views. Each shown `SeparateView` overload splits its
 * input by `ChangeTracker.State` and passes the added, modified and deleted subsets, in that
 * order, to private overloads that C# picks by the element type of the sequence. Added handlers
 * build a row with `CreateBaseTableEntityFromViewEntity` and turn lookup text into ids with
 * `GetName`. Modified handlers start from `CreateModifiedBaseTableEntityFromViewEntity` and
 * reconcile lookup text with `FixupModifiedNameValue`. Every handler ends by handing rows to the
 * context, so the context is the only state they share.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Metadata.Edm;
    using System.Linq;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.IO;
    using Callemex.Segy;
    using Callemex.ServiceModel;
    using Callemex.Xml.Serialization;

    internal partial class KingdomContextSeparator
    {
        /// <summary>
        /// For each modified BoreholeTownshipRange that has a `BoreholeId`, makes sure a
        /// WellLocation tied to that borehole backs the row. The location is looked up by
        /// `WellLocationId`. If none exists, a new bottom location is created from the borehole's
        /// `WellId`. If one exists but points at another borehole, it is repointed. Either way the
        /// location's id is written back to both the view entity and the table row.
        /// </summary>
        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities)
        {
            foreach (var entity in entities)
            {
                // The generic pair names the context-side table type and its POCO counterpart, and
                // the row is located by the view entity's Id.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TWellTownshipRange, GARRALIN.Kingdom.POCO.TWellTownshipRange>(entity, entity.Id);
                if (entity.BoreholeId != null)
                {
                    // The search uses the entity's current `WellLocationId`, not its `BoreholeId`,
                    // so an unset or stale id takes the create path below.
                    var well = context.WellLocationSet.FirstOrDefault(w => w.Id == entity.WellLocationId);
                    if (well.IsNull())
                    {
                        well = new WellLocation();
                        // Uses the loaded Borehole navigation when present and otherwise queries
                        // `BoreholeSet` by `BoreholeId`.
                        var borehole = entity.Borehole ?? context.BoreholeSet.Where(bh => bh.Id == entity.BoreholeId).FirstOrDefault();
                        well.WellId = borehole.WellId;
                        well.BoreholeId = entity.BoreholeId;
                        well.IsBottomLocation = "Y";
                        // `SetNextID` runs before `ApplyChanges`, and the id it gives `well` is
                        // the one copied into the entity and the table at the end of this block.
                        context.SetNextID(well);
                        context.ApplyChanges(well);
                    }
                    else if (well.BoreholeId != entity.BoreholeId)
                    {
                        well.BoreholeId = entity.BoreholeId;
                        context.ApplyChanges(well);
                    }
                    // Chained assignment, so the view entity and the table row end up with the
                    // same location id.
                    entity.WellLocationId = table.WellLocationId = well.Id;
                }

                // Runs for every entity, including those whose `BoreholeId` is null and whose
                // location was never touched.
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Deletes without a query: a fresh row carrying only the view entity's Id is marked
        /// deleted and handed to the context.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BoreholeTownshipRange> entities)
        {
            foreach (var entity in entities)
            {
                var table = new TWellTownshipRange();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Each `Where` is deferred, so `views` is enumerated once per handler, and each handler
        /// sees the states as they are when it runs.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        /// <summary>
        /// Before the row is built, a BottomLocationEvent whose `BoreholeId` is zero or negative
        /// takes its id from the Borehole navigation. That navigation gets a new id from
        /// `SetNextID` first if `IsIdSet` is false. For example, `BoreholeId` 0 with an unsaved
        /// borehole leads to `SetNextID`, and that new id is then copied into `BoreholeId`.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.BoreholeId <= 0)
                {
                    if (!entity.Borehole.IsIdSet)
                    {
                        context.SetNextID(entity.Borehole);
                    }
                    entity.BoreholeId = entity.Borehole.Id;
                }
                // `BoreholeId` has already been settled above when the entity reaches this call.
                var table = context.CreateBaseTableEntityFromViewEntity<TBottomLocation>(entity);

                // -1 is the stored company when `Company` is null or empty. Otherwise `GetName`
                // resolves the text in the "Company" category, with the same text given as both
                // name and abbreviation.
                table.CompanyId = -1;
                if (!string.IsNullOrEmpty(entity.Company))
                {
                    table.CompanyId = context.GetName(entity.Company, entity.Company, "Company").Id;
                }

                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TBottomLocation, GARRALIN.Kingdom.POCO.TBottomLocation>(entity, entity.Id);
                // `FixupModifiedNameValue` takes the entity, the row's current id, the view
                // property name, the new text and the lookup category, and its result becomes the
                // stored id.
                table.CompanyId = context.FixupModifiedNameValue(entity, table.CompanyId, "Company", entity.Company, "Company");
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Same stub-delete pattern as the other views: only the Id is set before marking.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<BottomLocationEvent> entities)
        {
            foreach (var entity in entities)
            {
                var table = new TBottomLocation();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompletionHeader views by state; the three subsets are filtered lazily from
        /// the same sequence.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompletionHeader> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// For each added CompletionHeader, copies `StartDate` and `EndDate` to `EventDateBegin`
        /// and `EventDateEnd`. It then resolves the completion type and formation through
        /// `GetName`, using their separate abbreviations. The resolved ids are written to both the
        /// row and the view entity. When a name is empty, no -1 default is set here, unlike the
        /// other added handlers; the id stays as the created row has it.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompletionHeader> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TCompletionHeader>(entity);
                table.EventDateBegin = entity.StartDate;
                table.EventDateEnd = entity.EndDate;
                if(!string.IsNullOrEmpty(entity.CompletionTypeName))
                {
                    table.CompletionTypeId = entity.CompletionTypeId = context.GetName(entity.CompletionTypeName, entity.CompletionTypeAbbrev, "CompletionType").Id;
                }
                if(!string.IsNullOrEmpty(entity.FormationName))
                {
                    table.FormationNameId = entity.FormationNameId = context.GetName(entity.FormationName, entity.FormationAbbrev, "Formation").Id;
                }
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompletionHeader> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TCompletionHeader, GARRALIN.Kingdom.POCO.TCompletionHeader>(entity, entity.Id);
                table.EventDateBegin = entity.StartDate;
                table.EventDateEnd = entity.EndDate;
                // These ids are nullable on the row, so null is sent to the fixup as -1. The
                // property names ("FormationName", "CompletionTypeName") differ from the category
                // names, and each result also updates the view entity.
                table.FormationNameId = entity.FormationNameId = context.FixupModifiedNameValue(entity, table.FormationNameId ?? -1, "FormationName", entity.FormationName, "Formation");
                table.CompletionTypeId = entity.CompletionTypeId = context.FixupModifiedNameValue(entity, table.CompletionTypeId ?? -1, "CompletionTypeName", entity.CompletionTypeName, "CompletionType");
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Stub delete by Id, with no lookup of the existing row.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompletionHeader> entities)
        {
            foreach (var entity in entities)
            {
                var table = new TCompletionHeader();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompletionPacker views by state.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompletionPacker> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// When an added packer carries a Borehole, that borehole gets a next id if it has none,
        /// and the id goes into `table.BoreholeId`. The view entity's own `BoreholeId` is not
        /// updated here.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompletionPacker> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TCompletionPacker>(entity);
                if (entity.Borehole.IsNotNull())
                {
                    if (!entity.Borehole.IsIdSet)
                    {
                        context.SetNextID(entity.Borehole);
                    }
                    table.BoreholeId = entity.Borehole.Id;
                }
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompletionPacker> entities)
        {
            foreach (var entity in entities)
            {
                // Values flow from the row to the view entity here: `CompanyId` and `PackerId` are
                // read from the table and copied onto the entity, not the other way round.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TCompletionPacker, GARRALIN.Kingdom.POCO.TCompletionPacker>(entity, entity.Id);
                entity.CompanyId = table.CompanyId;
                entity.PackerId = table.PackerId;
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Stub delete by Id.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompletionPacker> entities)
        {
            foreach (var entity in entities)
            {
                var table = new TCompletionPacker();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompletionPerf views by state.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompletionPerf> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// Perf status and perf type default to -1 and are resolved through `GetName` only when
        /// their text is non-empty, with the name also passed as the abbreviation. A non-null
        /// Source supplies `SourceId` to both the entity and the row.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompletionPerf> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TCompletionPerf>(entity);
                table.PerfStatusId = -1;
                table.PerfTypeId = -1;
                if (!String.IsNullOrEmpty(entity.PerfStatusName))
                {
                    table.PerfStatusId = context.GetName(entity.PerfStatusName, entity.PerfStatusName, "PerfStatus").Id;
                }
                if (!String.IsNullOrEmpty(entity.PerfTypeName))
                {
                    table.PerfTypeId = context.GetName(entity.PerfTypeName, entity.PerfTypeName, "PerfType").Id;
                }
                if (entity.Source != null)
                {
                    entity.SourceId = table.SourceId = entity.Source.Id;
                }                                
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompletionPerf> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TCompletionPerf, GARRALIN.Kingdom.POCO.TCompletionPerf>(entity, entity.Id);
                // Unlike CompletionHeader, these ids are passed to the fixup directly, with no
                // null coalescing.
                table.PerfStatusId = context.FixupModifiedNameValue(entity, table.PerfStatusId, "PerfStatusName", entity.PerfStatusName, "PerfStatus");
                table.PerfTypeId = context.FixupModifiedNameValue(entity, table.PerfTypeId, "PerfTypeName", entity.PerfTypeName, "PerfType");
                // `SourceId` changes only when the Source navigation is set; otherwise the row
                // keeps the value it was built with.
                if (entity.Source != null)
                {
                    entity.SourceId = table.SourceId = entity.Source.Id;
                }                
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Deletion first loads the row from `TCompletionPerfSet`. A view entity whose Id matches
        /// no row is skipped with no error.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompletionPerf> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.TCompletionPerfSet.FirstOrDefault(t => t.Id == entity.Id);
                if (table != null)
                {
                    table.InternalMarkAsDeleted();
                    context.InternalApplyChanges(table);
                }
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompletionTubing views by state.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompletionTubing> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// `FormationNameId` defaults to -1 and is looked up in "Formation" only for non-empty
        /// text, with the name also serving as the abbreviation.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<TCompletionTubing>(entity);
                table.FormationNameId = -1;
                if (!string.IsNullOrEmpty(entity.FormationName))
                {
                    table.FormationNameId = context.GetName(entity.FormationName, entity.FormationName, "Formation").Id;
                }
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<TCompletionTubing, GARRALIN.Kingdom.POCO.TCompletionTubing>(entity, entity.Id);
                // The formation id is reconciled the same way as for the other views, with
                // "FormationName" as the property and "Formation" as the category.
                table.FormationNameId = context.FixupModifiedNameValue(entity, table.FormationNameId, "FormationName", entity.FormationName, "Formation");
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompletionTubing> entities)
        {
            foreach (var entity in entities)
            {
                var table = new TCompletionTubing();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompositeLogAttribute views by state; these rows are stored as authored
        /// names.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// An added attribute becomes an authored name through `CreateAuthoredName`, with
        /// `CompositeLogNameId` as its namespace argument and a fixed -1 passed just before the
        /// symbol. A null `SymbolId` is sent as -1 and a set one as its value; for example, null
        /// gives -1 and 7 gives 7.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            foreach (var entity in entities)
            {
                var symbolId = entity.SymbolId == null ? -1 : entity.SymbolId.Value;
                context.CreateAuthoredName(entity.Id, entity.CompositeLogNameId, entity.Name, entity.Abbreviation, entity.OwningAuthorId, entity.Description, -1, symbolId);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            foreach (var entity in entities)
            {
                // Only `NamespaceId` is overwritten after the modified AuthoredName is built, so
                // assigning the attribute to another composite log name changes that row's
                // namespace.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName>(entity, entity.Id);
                table.NamespaceId = entity.CompositeLogNameId;
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogAttribute> entities)
        {
            foreach (var entity in entities)
            {
                // Goes through the class's generic `DeleteEntity` helper by Id instead of building
                // a stub inline.
                DeleteEntity<AuthoredName>(context, entity.Id);
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompositeLogInterval views by state; each interval is a SurfacePick plus a
        /// TComment for its description.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// An added interval is stored as a SurfacePick on the attribute's authored name, with
        /// `StartDepth` in `PickDepth` and `EndDepth` in `CustomData`. Its `Description` goes into
        /// a new TComment, linked to the pick by the pick's `TableGuid` and Id.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<SurfacePick>(entity);
                table.AuthoredNameId = entity.CompositeLogAttributeId;
                table.PickDepth = entity.StartDepth;
                table.CustomData = entity.EndDepth;
                var note = new TComment {Summary = entity.Description};
                note.ParentIID = table.TableGuid();
                // The link takes `table.Id` as it stands at this point, and the comment gets its
                // own id only afterwards.
                note.ParentId = table.Id;
                context.SetNextID(note);
                // The pick goes through `ApplyChanges` and the comment through
                // `InternalApplyChanges`, with the pick handed over first.
                context.ApplyChanges(table);
                context.InternalApplyChanges(note);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<SurfacePick, GARRALIN.Kingdom.POCO.SurfacePick>(entity, entity.Id);
                table.AuthoredNameId = entity.CompositeLogAttributeId;
                table.PickDepth = entity.StartDepth;
                table.CustomData = entity.EndDepth;
                var systemId = table.TableGuid();
                // The existing comment is matched on both `ParentId` and the pick's `TableGuid`.
                // If none matches, a new one with a fresh id is created, so editing an interval
                // that had no comment adds one.
                var note = context.TCommentSet.FirstOrDefault(x => x.ParentId == table.Id && x.ParentIID == systemId);
                if (note == null)
                {
                    note = new TComment();
                    context.SetNextID(note);
                }
                note.Summary = entity.Description;
                note.ParentIID = table.TableGuid();
                note.ParentId = table.Id;
                context.InternalApplyChanges(table);
                context.InternalApplyChanges(note);
            }
        }

        /// <summary>
        /// Loads the pick before deleting it; if it is missing, neither it nor any comment is
        /// touched. When it exists, the comment found by the same `ParentId` and `TableGuid` pair
        /// is deleted along with it.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogInterval> entities)
        {
            foreach (var entity in entities)
            {
                var table2 = context.SurfacePickSet.FirstOrDefault(t => t.Id == entity.Id);
                if (table2 != null)
                {
                    table2.InternalMarkAsDeleted();
                    context.InternalApplyChanges(table2);
                    var systemId = table2.TableGuid();
                    var note = context.TCommentSet.FirstOrDefault(x => x.ParentId == table2.Id && x.ParentIID == systemId);
                    if (note != null)
                    {
                        note.InternalMarkAsDeleted();
                        context.InternalApplyChanges(note);
                    }
                }
            }
        }

        #region View Separation Methods
        /// <summary>
        /// Dispatches CompositeLogName views by state; each name is stored as a Namespace row.
        /// </summary>
        internal void SeparateView(KingdomContextWrapped context, IEnumerable<CompositeLogName> views)
        {
            SeparateAddedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added));
            SeparateModifiedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified));
            SeparateDeletedEntity(context, views.Where(e => e.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Deleted));
        }
        #endregion

        /// <summary>
        /// Added names get the same fixed GUID string in both `Type` and `SubType`.
        /// </summary>
        private void SeparateAddedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogName> entities)
        {
            foreach (var entity in entities)
            {
                var table = context.CreateBaseTableEntityFromViewEntity<Namespace>(entity);
                table.Type = "{70A00036-1D5F-11D1-8BD2-006008A4FABF}";
                table.SubType = "{70A00036-1D5F-11D1-8BD2-006008A4FABF}";
                context.InternalApplyChanges(table);
            }
        }

        private void SeparateModifiedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogName> entities)
        {
            foreach (var entity in entities)
            {
                // `Type` and `SubType` are set back to the fixed string on every modify, replacing
                // whatever the loaded row held.
                var table = context.CreateModifiedBaseTableEntityFromViewEntity<Namespace, GARRALIN.Kingdom.POCO.Namespace>(entity, entity.Id);
                table.Type = "{70A00036-1D5F-11D1-8BD2-006008A4FABF}";
                table.SubType = "{70A00036-1D5F-11D1-8BD2-006008A4FABF}";
                context.InternalApplyChanges(table);
            }
        }

        /// <summary>
        /// Stub delete by Id. Authored names in this namespace are not touched here.
        /// </summary>
        private void SeparateDeletedEntity(KingdomContextWrapped context, IEnumerable<CompositeLogName> entities)
        {
            foreach (var entity in entities)
            {
                var table = new Namespace();
                table.Id = entity.Id;
                table.InternalMarkAsDeleted();
                context.InternalApplyChanges(table);
            }
        }
    }
}

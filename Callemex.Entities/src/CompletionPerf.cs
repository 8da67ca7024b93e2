/*
 * Wraps a stored CompletionPerf object in an entity whose properties read and write it, including
 * StartDepth and EndDepth. New entities start as Added for creation, and wrapped existing objects
 * start as Unchanged. The entity keeps two references. For Source, the fixup copies its Id into
 * the nullable SourceId, and the SourceId setter can drop the reference. For CompletionHeader, the
 * fixup only records the old value, with no id property here and no list touched on either side.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The completion perf entity over the stored CompletionPerf, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CompletionPerf : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        /// <summary>
        /// Holds the stored object; every getter and setter below goes through it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CompletionPerf PocoInstance;

        public CompletionPerf()
        {
            InitializeNewEntity();
        }

        internal CompletionPerf(GARRALIN.Kingdom.POCO.CompletionPerf poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompletionPerf();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Queries over this entity run against the stored CompletionPerf objects. If TEntity
            // is not CompletionPerf, the as-cast passes a null queryable.
            return new SelectedKingdomQueryable<CompletionPerf, GARRALIN.Kingdom.POCO.CompletionPerf, TResult>(kingdomQueryable as IKingdomQueryable<CompletionPerf>, originalExpression as Expression<Func<CompletionPerf, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // With no selection, each result is the CompletionPerf entity itself.
            return new SelectedKingdomQueryable<CompletionPerf, GARRALIN.Kingdom.POCO.CompletionPerf, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionPerf>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompletionPerfSet"; }
        }

        /// <summary>
        /// Nothing is cleared, so the cached Source and CompletionHeader wrappers stay in their
        /// fields.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache for the wrapper of PocoInstance.Source, filled lazily by the getter.
        /// </summary>
        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                // The getter call in this test loads _source before previousValue is read. A null
                // value always passes, so clearing repeats the fixup.
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        /// <summary>
        /// Unlike the borehole link on CompletionHeader, no list on the source side is updated.
        /// Only SourceId and the recorded original value change.
        /// </summary>
        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Source != null)
            {

                // Example: a source with Id 8 sets SourceId to 8. Clearing Source leaves SourceId
                // as it was, because this branch only runs for a non-null source.
                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            // The nullable reference id is read through GetNullableIdValue rather than
            // GetPropertyValue.
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        /// <summary>
        /// Example: with Source.Id 3, a new value of null or 5 differs from 3, so Source becomes
        /// null. A value of 3 keeps it.
        /// </summary>
        private void ResetSource(int? newValue)
        {
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        [DataMember]
        public int BHECompGenId
        {
            // Goes through the non-reference id check, so changing it resets no reference.
            get { return GetPropertyValue("BHECompGenId", PocoInstance.BHECompGenId); }
            set { ValidateIntNonReferenceIdProperty("BHECompGenId", BHECompGenId, value, PocoInstance.BHECompGenId, p => PocoInstance.BHECompGenId = p); }
        }

        /// <summary>
        /// Cache for the wrapper of PocoInstance.CompletionHeader, filled on the first read that
        /// finds one.
        /// </summary>
        private CompletionHeader _completionHeader;

        [DataMember]
        public CompletionHeader CompletionHeader
        {
            get
            {
                if (_completionHeader == null && PocoInstance.CompletionHeader != null)
                {
                    _completionHeader = PocoInstance.CompletionHeader.GetOrCreateEntity<CompletionHeader>();
                }

                return _completionHeader;
            }
            set
            {
                // As with Source, the getter in this test loads the cache first, and assigning
                // null always runs the fixup.
                if (!ReferenceEquals(CompletionHeader, value) || value == null)
                {
                    var previousValue = _completionHeader;
                    _completionHeader = value;
                    PocoInstance.CompletionHeader = value == null ? null : value.PocoInstance;
                    FixupCompletionHeader(previousValue);
                    OnNavigationPropertyChanged("CompletionHeader");
                }
            }
        }

        /// <summary>
        /// Only records the old header. This entity has no header id property, and no list on the
        /// header changes.
        /// </summary>
        private void FixupCompletionHeader(CompletionHeader previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompletionHeader", previousValue);
            }
        }

        [DataMember]
        public string PerfStatusName
        {
            get { return GetPropertyValue("PerfStatusName", PocoInstance.PerfStatusName); }
            set { ValidateStringProperty("PerfStatusName", PerfStatusName, value, PocoInstance.PerfStatusName, true, 0, false, p => PocoInstance.PerfStatusName = p); }
        }

        [DataMember]
        public string PerfTypeName
        {
            get { return GetPropertyValue("PerfTypeName", PocoInstance.PerfTypeName); }
            set { ValidateStringProperty("PerfTypeName", PerfTypeName, value, PocoInstance.PerfTypeName, true, 0, false, p => PocoInstance.PerfTypeName = p); }
        }

        /// <summary>
        /// A null list yields an empty collection. Each id, repeated or not, becomes its own
        /// deleted placeholder.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static CompletionPerf CreateEntityAsDeleted(int id)
        {
            // Id is assigned on an otherwise new stored object before MarkAsDeleted is called.
            var entity = new CompletionPerf { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty: checks happen per property in the setters.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// StartDepth and EndDepth are nullable and each is checked on its own; nothing here
        /// compares the two.
        /// </summary>
        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }
    }
}

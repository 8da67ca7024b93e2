/*
 * Wraps a stored formation top pick and keeps its links to a borehole, an optional source and a
 * formation top name in step with their id properties. It also carries plain depth, owner and
 * quality values. Assigning a link writes the stored reference and runs its Fixup method, which
 * copies the Id into the key and records the old value; the setter then calls
 * OnNavigationPropertyChanged. Each Reset method clears its link when given a different id. Only
 * the borehole fixup also maintains a parent list, moving the pick from the old borehole's
 * FormationTopPicks to the new one's.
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
    /// The formation top pick entity over the stored FormationTopPick, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class FormationTopPick : CallemexEntity
    {
        /// <summary>
        /// Both constructors assign this before BaseInitialize, which receives the same object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FormationTopPick PocoInstance;

        public FormationTopPick()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an object that already exists, so the entity starts Unchanged with CRUDOption.None
        /// rather than Added with Create.
        /// </summary>
        internal FormationTopPick(GARRALIN.Kingdom.POCO.FormationTopPick poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FormationTopPick();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null when the inputs are not typed over FormationTopPick, and that
            // null is passed on unchanged.
            return new SelectedKingdomQueryable<FormationTopPick, GARRALIN.Kingdom.POCO.FormationTopPick, TResult>(kingdomQueryable as IKingdomQueryable<FormationTopPick>, originalExpression as Expression<Func<FormationTopPick, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FormationTopPick, GARRALIN.Kingdom.POCO.FormationTopPick, TEntity>(kingdomQueryable as IKingdomQueryable<FormationTopPick>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FormationTopPickSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Wraps the stored borehole on first read and caches it. A null stored reference
                // is not cached, so a later read tries again.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading the getter first loads _borehole, so previousValue is the old parent.
                // The same instance is skipped, while null always runs the body.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            // While deserializing, no list, key or tracker change is made.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // Removing the pick from the old parent first means that when it moves from
                // borehole A to borehole B, only B's list holds it.
                previousValue.FormationTopPicks.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps the pick listed once if it is already in the new
                // borehole's list.
                if (!Borehole.FormationTopPicks.Contains(this))
                {
                    Borehole.FormationTopPicks.Add(this);
                }

                // This goes through the BoreholeId setter with ResetBorehole. The ids match, so
                // the link just set stays.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // With Borehole.Id 7 and a new value of 9, Borehole becomes null. FixupBorehole then
            // removes this pick from borehole 7's FormationTopPicks.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                // Lazy wrap of the stored source, cached once it is non-null.
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                // The same instance is skipped, while null always runs the body and the fixup.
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

        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Source != null)
            {

                // Only the key and the tracker change; the source's lists are left alone.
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
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        private void ResetSource(int? newValue)
        {
            // With Source.Id 3, a new value of null or 4 clears Source, and 3 keeps it.
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        [DataMember]
        public double? Depth
        {
            get { return GetPropertyValue("Depth", PocoInstance.Depth); }
            // A plain nullable value with no link to keep in step.
            set { ValidateNullableDoubleProperty(false, "Depth", Depth, value, PocoInstance.Depth, p => PocoInstance.Depth = p); }
        }

        private FormationTopName _formationTopName;

        [DataMember]
        public FormationTopName FormationTopName
        {
            get
            {
                if (_formationTopName == null && PocoInstance.FormationTopName != null)
                {
                    // Lazy wrap of the stored formation top name, cached once it is non-null.
                    _formationTopName = PocoInstance.FormationTopName.GetOrCreateEntity<FormationTopName>();
                }

                return _formationTopName;
            }
            set
            {
                if (!ReferenceEquals(FormationTopName, value) || value == null)
                {
                    var previousValue = _formationTopName;
                    _formationTopName = value;
                    PocoInstance.FormationTopName = value == null ? null : value.PocoInstance;
                    FixupFormationTopName(previousValue);
                    OnNavigationPropertyChanged("FormationTopName");
                }
            }
        }

        private void FixupFormationTopName(FormationTopName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (FormationTopName != null)
            {

                // The FormationTopNameId setter gets the linked name's Id, so
                // ResetFormationTopName sees equal ids and keeps the link.
                FormationTopNameId = FormationTopName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationTopName", previousValue);
            }
        }

        [DataMember]
        public int FormationTopNameId
        {
            get { return GetPropertyValue("FormationTopNameId", PocoInstance.FormationTopNameId); }
            set { ValidateIntReferenceIdProperty("FormationTopNameId", FormationTopNameId, value, PocoInstance.FormationTopNameId, p => PocoInstance.FormationTopNameId = p, resetReference: ResetFormationTopName); }
        }

        private void ResetFormationTopName(int newValue)
        {
            // With FormationTopName.Id 8, a new value of 10 clears the link and a new value of 8
            // keeps it.
            if (!IsDeserializing && FormationTopName != null && FormationTopName.Id != newValue)
            {
                FormationTopName = null;
            }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            // A plain id with no navigation property, so no reset callback is passed.
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        [DataMember]
        public string QualityAbbrev
        {
            get { return GetPropertyValue("QualityAbbrev", PocoInstance.QualityAbbrev); }
            set { ValidateStringProperty("QualityAbbrev", QualityAbbrev, value, PocoInstance.QualityAbbrev, true, 0, false, p => PocoInstance.QualityAbbrev = p); }
        }

        [DataMember]
        public int? QualityId
        {
            get { return GetPropertyValue("QualityId", PocoInstance.QualityId); }
            // QualityId, QualityAbbrev and QualityName are separate stored values, so setting one
            // does not change the other two.
            set { ValidateIntNonReferenceIdProperty("QualityId", QualityId, value, PocoInstance.QualityId, p => PocoInstance.QualityId = p); }
        }

        [DataMember]
        public string QualityName
        {
            get { return GetPropertyValue("QualityName", PocoInstance.QualityName); }
            set { ValidateStringProperty("QualityName", QualityName, value, PocoInstance.QualityName, true, 0, false, p => PocoInstance.QualityName = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // A null list gives an empty collection. Each id, duplicates included, gives its own
            // entity, so ids 3 and 5 give two entities marked deleted.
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

        internal static FormationTopPick CreateEntityAsDeleted(int id)
        {
            // The constructor starts the entity Added with a new stored object; the initializer
            // then sets Id, and MarkAsDeleted changes that state.
            var entity = new FormationTopPick { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

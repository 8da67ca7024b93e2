/*
 * Wraps a stored CompletionHeader object in an entity whose properties read from that object and,
 * after the base class checks, write back to it. The public constructor starts a new object marked
 * Added for creation, while the internal one wraps an existing object as Unchanged. The Borehole
 * reference and BoreholeId are kept in step. Setting the reference copies its Id and moves this
 * header between the boreholes' CompletionHeaders lists, and setting a different id drops the
 * reference. GetInstance hands queries over this entity to SelectedKingdomQueryable, paired with
 * the stored CompletionHeader type.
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
    /// The completion header entity over the stored CompletionHeader, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class CompletionHeader : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property reads and writes. One of the two constructors sets
        /// it before any property is used.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CompletionHeader PocoInstance;

        public CompletionHeader()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Keeps the given stored object by reference, without making a new one. The state starts
        /// as Unchanged with no pending create.
        /// </summary>
        internal CompletionHeader(GARRALIN.Kingdom.POCO.CompletionHeader poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompletionHeader();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as-casts give null if TEntity or the expression's type is not CompletionHeader.
            // With a selection, SelectedKingdomQueryable either compiles it or, for an
            // ExpandedCallemexEntity, reads the named paths together with the entity.
            return new SelectedKingdomQueryable<CompletionHeader, GARRALIN.Kingdom.POCO.CompletionHeader, TResult>(kingdomQueryable as IKingdomQueryable<CompletionHeader>, originalExpression as Expression<Func<CompletionHeader, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No selection is passed, so each query result is the CompletionHeader entity itself,
            // cast to TEntity.
            return new SelectedKingdomQueryable<CompletionHeader, GARRALIN.Kingdom.POCO.CompletionHeader, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionHeader>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompletionHeaderSet"; }
        }

        /// <summary>
        /// Does nothing, so a cached Borehole stays in _borehole.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the entity that wraps PocoInstance.Borehole, filled on the first read that
        /// finds a stored borehole.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // The wrapper is made once and then reused. While the stored object has no
                // borehole, each read returns null and checks again.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading Borehole in this test also fills _borehole from the stored object, so
                // previousValue below is the loaded borehole and not an unfilled null. A null
                // value always passes, so clearing runs the fixup even when nothing was set.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The stored object's reference moves with the entity, so the stored object
                    // and the entity name the same borehole.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Brings the other side and the id in line once the reference has changed. Nothing happens
        /// while deserializing.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CompletionHeaders.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps this header from being listed twice when the borehole
                // already holds it.
                if (!Borehole.CompletionHeaders.Contains(this))
                {
                    Borehole.CompletionHeaders.Add(this);
                }

                // Example: assigning a borehole with Id 12 sets BoreholeId to 12. If ResetBorehole
                // then runs for 12, the ids match and the reference stays.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The old borehole, which may be null, is recorded as the original value.
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // ResetBorehole is passed as the callback that drops the reference when the id no
            // longer matches it.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Example: with Borehole.Id 12, a new value of 15 sets Borehole to null, and that fixup
        /// removes this header from borehole 12's list. A value of 12 leaves it in place.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public string CompletionTypeAbbrev
        {
            get { return GetPropertyValue("CompletionTypeAbbrev", PocoInstance.CompletionTypeAbbrev); }
            set { ValidateStringProperty("CompletionTypeAbbrev", CompletionTypeAbbrev, value, PocoInstance.CompletionTypeAbbrev, true, 0, false, p => PocoInstance.CompletionTypeAbbrev = p); }
        }

        [DataMember]
        public int? CompletionTypeId
        {
            get { return GetPropertyValue("CompletionTypeId", PocoInstance.CompletionTypeId); }
            set { ValidateIntNonReferenceIdProperty("CompletionTypeId", CompletionTypeId, value, PocoInstance.CompletionTypeId, p => PocoInstance.CompletionTypeId = p); }
        }

        [DataMember]
        public string CompletionTypeName
        {
            get { return GetPropertyValue("CompletionTypeName", PocoInstance.CompletionTypeName); }
            set { ValidateStringProperty("CompletionTypeName", CompletionTypeName, value, PocoInstance.CompletionTypeName, true, 0, false, p => PocoInstance.CompletionTypeName = p); }
        }

        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, p => PocoInstance.EndDate = p); }
        }

        [DataMember]
        public string FormationAbbrev
        {
            get { return GetPropertyValue("FormationAbbrev", PocoInstance.FormationAbbrev); }
            set { ValidateStringProperty("FormationAbbrev", FormationAbbrev, value, PocoInstance.FormationAbbrev, true, 0, false, p => PocoInstance.FormationAbbrev = p); }
        }

        [DataMember]
        public string FormationName
        {
            get { return GetPropertyValue("FormationName", PocoInstance.FormationName); }
            set { ValidateStringProperty("FormationName", FormationName, value, PocoInstance.FormationName, true, 0, false, p => PocoInstance.FormationName = p); }
        }

        [DataMember]
        public int? FormationNameId
        {
            get { return GetPropertyValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateIntNonReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p); }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, p => PocoInstance.StartDate = p); }
        }

        /// <summary>
        /// Builds placeholder entities for removal from ids alone. A null list gives an empty
        /// collection, and duplicate ids give separate entities.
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

        internal static CompletionHeader CreateEntityAsDeleted(int id)
        {
            // The public constructor supplies a new stored object, so only Id is filled before
            // MarkAsDeleted is called.
            var entity = new CompletionHeader { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Empty: the value checks run in the property setters instead.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps a stored POCO WellOffshore as a tracked entity with four text columns, a Well navigation
 * property and the WellId and WellLocationId ids. Text columns read through GetPropertyValue and
 * write through ValidateStringProperty into PocoInstance. Setting Well updates the cached wrapper
 * and the stored link, then FixupWell copies its Id into WellId and records the old well. Setting
 * WellId to a different id clears a linked Well through ResetWell. New instances start as Added,
 * and wrapped stored objects as Unchanged.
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
    /// The well offshore entity over the stored WellOffshore, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellOffshore : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property reads and writes; both constructors assign it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellOffshore PocoInstance;

        /// <summary>
        /// Starts a new row: a fresh stored object in the Added state with CRUDOption.Create.
        /// </summary>
        public WellOffshore()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing stored object as Unchanged, with no pending CRUD option.
        /// </summary>
        internal WellOffshore(GARRALIN.Kingdom.POCO.WellOffshore poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellOffshore();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts turn a queryable or selector of another element type into null here rather
        /// than an exception; the overload below passes no selector at all.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellOffshore, GARRALIN.Kingdom.POCO.WellOffshore, TResult>(kingdomQueryable as IKingdomQueryable<WellOffshore>, originalExpression as Expression<Func<WellOffshore, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellOffshore, GARRALIN.Kingdom.POCO.WellOffshore, TEntity>(kingdomQueryable as IKingdomQueryable<WellOffshore>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellOffshoreSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string AreaName
        {
            get { return GetPropertyValue("AreaName", PocoInstance.AreaName); }
            set { ValidateStringProperty("AreaName", AreaName, value, PocoInstance.AreaName, true, 0, false, p => PocoInstance.AreaName = p); }
        }

        [DataMember]
        public string BlockNumber
        {
            get { return GetPropertyValue("BlockNumber", PocoInstance.BlockNumber); }
            set { ValidateStringProperty("BlockNumber", BlockNumber, value, PocoInstance.BlockNumber, true, 0, false, p => PocoInstance.BlockNumber = p); }
        }

        [DataMember]
        public string OCSNumber
        {
            get { return GetPropertyValue("OCSNumber", PocoInstance.OCSNumber); }
            set { ValidateStringProperty("OCSNumber", OCSNumber, value, PocoInstance.OCSNumber, true, 0, false, p => PocoInstance.OCSNumber = p); }
        }

        [DataMember]
        public string UTMQuadrant
        {
            get { return GetPropertyValue("UTMQuadrant", PocoInstance.UTMQuadrant); }
            set { ValidateStringProperty("UTMQuadrant", UTMQuadrant, value, PocoInstance.UTMQuadrant, true, 0, false, p => PocoInstance.UTMQuadrant = p); }
        }

        /// <summary>
        /// Filled on first read from PocoInstance.Well and then returned as is, until the setter or
        /// ResetWell changes it.
        /// </summary>
        private Well _well;

        [DataMember]
        public Well Well
        {
            get
            {
                if (_well == null && PocoInstance.Well != null)
                {
                    _well = PocoInstance.Well.GetOrCreateEntity<Well>();
                }

                return _well;
            }
            set
            {
                // Null always passes this check, so clearing reruns FixupWell and raises the
                // change even when no well was linked. _well and the stored link change before
                // FixupWell reads Well.
                if (!ReferenceEquals(Well, value) || value == null)
                {
                    var previousValue = _well;
                    _well = value;
                    PocoInstance.Well = value == null ? null : value.PocoInstance;
                    FixupWell(previousValue);
                    OnNavigationPropertyChanged("Well");
                }
            }
        }

        /// <summary>
        /// Does nothing while deserializing. Otherwise it copies the new Well.Id into WellId;
        /// ResetWell then sees a match and keeps Well. It also stores the previous well, possibly
        /// null, as the original value. No collection on Well changes, and clearing Well leaves
        /// WellId as it was.
        /// </summary>
        private void FixupWell(Well previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Well != null)
            {

                WellId = Well.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Well", previousValue);
            }
        }

        [DataMember]
        public int WellId
        {
            get { return GetPropertyValue("WellId", PocoInstance.WellId); }
            set { ValidateIntReferenceIdProperty("WellId", WellId, value, PocoInstance.WellId, p => PocoInstance.WellId = p, resetReference: ResetWell); }
        }

        /// <summary>
        /// Example: the linked Well has Id 12. Setting WellId to 15 clears Well, while setting it
        /// to 12 keeps it. Nothing happens while deserializing.
        /// </summary>
        private void ResetWell(int newValue)
        {
            if (!IsDeserializing && Well != null && Well.Id != newValue)
            {
                Well = null;
            }
        }

        /// <summary>
        /// Nullable here, and a plain column with no reset callback.
        /// </summary>
        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        /// <summary>
        /// Null gives an empty collection. Each id, repeats included, becomes its own entity marked
        /// deleted.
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

        /// <summary>
        /// Goes through the public constructor, so the entity is Added with a new stored object
        /// until MarkAsDeleted; only Id is set.
        /// </summary>
        internal static WellOffshore CreateEntityAsDeleted(int id)
        {
            var entity = new WellOffshore { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

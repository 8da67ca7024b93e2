/*
 * Wraps a stored PointSetAttributes record as a tracked entity that has a name and a link to a
 * ControlPointSet3D. The link exists in two forms: the ControlPointSet3D navigation and the
 * ControlPointSet3DId key. Setting the navigation writes the linked record into the stored record
 * and copies its Id. Setting an Id that no longer matches drops the navigation. The static
 * CreateEntitiesAsDeleted and CreateEntityAsDeleted helpers build entities that carry only an Id
 * and are marked for deletion.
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
    /// The point set attributes entity over the stored PointSetAttributes, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PointSetAttributes : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.PointSetAttributes PocoInstance;

        public PointSetAttributes()
        {
            InitializeNewEntity();
        }

        internal PointSetAttributes(GARRALIN.Kingdom.POCO.PointSetAttributes poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PointSetAttributes();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PointSetAttributes, GARRALIN.Kingdom.POCO.PointSetAttributes, TResult>(kingdomQueryable as IKingdomQueryable<PointSetAttributes>, originalExpression as Expression<Func<PointSetAttributes, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PointSetAttributes, GARRALIN.Kingdom.POCO.PointSetAttributes, TEntity>(kingdomQueryable as IKingdomQueryable<PointSetAttributes>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "PointSetAttributesSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cache of the navigation entity. The getter fills it lazily from the stored record, and
        /// the setter writes it directly.
        /// </summary>
        private ControlPointSet3D _controlPointSet3D;

        [DataMember]
        public ControlPointSet3D ControlPointSet3D
        {
            get
            {
                // The stored link is wrapped only once, while the cache is empty and the stored
                // record has a link. If the stored record has none, null is returned and nothing
                // is cached.
                if (_controlPointSet3D == null && PocoInstance.ControlPointSet3D != null)
                {
                    _controlPointSet3D = PocoInstance.ControlPointSet3D.GetOrCreateEntity<ControlPointSet3D>();
                }

                return _controlPointSet3D;
            }
            set
            {
                // The comparison goes through the getter, so a link not yet loaded is loaded
                // first. Assigning null always passes this test, even when nothing was linked, so
                // the change is recorded and raised again.
                if (!ReferenceEquals(ControlPointSet3D, value) || value == null)
                {
                    var previousValue = _controlPointSet3D;
                    _controlPointSet3D = value;
                    // The stored record gets the linked entity's own record, so the entity layer
                    // and the stored layer point at the same link.
                    PocoInstance.ControlPointSet3D = value == null ? null : value.PocoInstance;
                    // The fixup runs before the change event, so listeners already see the copied
                    // Id.
                    FixupControlPointSet3D(previousValue);
                    OnNavigationPropertyChanged("ControlPointSet3D");
                }
            }
        }

        private void FixupControlPointSet3D(ControlPointSet3D previousValue)
        {
            // While deserializing, the values as read are left alone and no original value is
            // recorded.
            if (IsDeserializing)
            {
                return;
            }

            if (ControlPointSet3D != null)
            {

                // ResetControlPointSet3D, which the Id setter is given, drops the navigation only
                // when the Ids differ. Copying the same Id here therefore keeps the new link. When
                // the link is cleared, the Id keeps its previous value.
                ControlPointSet3DId = ControlPointSet3D.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ControlPointSet3D", previousValue);
            }
        }

        [DataMember]
        public int ControlPointSet3DId
        {
            get { return GetPropertyValue("ControlPointSet3DId", PocoInstance.ControlPointSet3DId); }
            set { ValidateIntReferenceIdProperty("ControlPointSet3DId", ControlPointSet3DId, value, PocoInstance.ControlPointSet3DId, p => PocoInstance.ControlPointSet3DId = p, resetReference: ResetControlPointSet3D); }
        }

        private void ResetControlPointSet3D(int newValue)
        {
            // Example: the linked entity has Id 12. Setting the Id to 12 keeps the link, while
            // setting it to 15 clears it through the navigation setter, which records the change.
            if (!IsDeserializing && ControlPointSet3D != null && ControlPointSet3D.Id != newValue)
            {
                ControlPointSet3D = null;
            }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection rather than an exception.
            if (ids == null)
            {
                return entities;
            }

            // One entity is created per entry, so ids [3, 7] give two entities with Ids 3 and 7,
            // and a repeated id gives one entity per occurrence.
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static PointSetAttributes CreateEntityAsDeleted(int id)
        {
            // The public constructor first marks the entity as Added with a Create option. The Id
            // is set next, so the entity already carries it when MarkAsDeleted runs.
            var entity = new PointSetAttributes { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

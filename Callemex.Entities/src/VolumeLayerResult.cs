/*
 * Wraps one stored result row of a volume layer. It is linked to its layer both by the LayerId
 * column and by a lazily built Layer entity, and the setters keep the two in step. New entities
 * start Added over a fresh record, while loaded ones start Unchanged. The static helpers turn a
 * list of ids into entities marked deleted.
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
    /// The volume layer result entity over the stored VolumeLayerResult, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VolumeLayerResult : CallemexEntity
    {
        /// <summary>
        /// The stored record that the LayerId getter reads and the setters' callbacks write.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.VolumeLayerResult PocoInstance;

        public VolumeLayerResult()
        {
            InitializeNewEntity();
        }

        internal VolumeLayerResult(GARRALIN.Kingdom.POCO.VolumeLayerResult poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.VolumeLayerResult();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null unless TEntity is VolumeLayerResult.
            return new SelectedKingdomQueryable<VolumeLayerResult, GARRALIN.Kingdom.POCO.VolumeLayerResult, TResult>(kingdomQueryable as IKingdomQueryable<VolumeLayerResult>, originalExpression as Expression<Func<VolumeLayerResult, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumeLayerResult, GARRALIN.Kingdom.POCO.VolumeLayerResult, TEntity>(kingdomQueryable as IKingdomQueryable<VolumeLayerResult>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "VolumeLayerResultSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int LayerId
        {
            get { return GetPropertyValue("LayerId", PocoInstance.LayerId); }
            // Passing ResetLayer lets the id check drop a loaded Layer whose Id no longer matches
            // the new value.
            set { ValidateIntReferenceIdProperty("LayerId", LayerId, value, PocoInstance.LayerId, p => PocoInstance.LayerId = p, resetReference: ResetLayer); }
        }

        private void ResetLayer(int newValue)
        {
            // Skipped while deserializing. Otherwise a layer whose Id differs from the new
            // LayerId, such as Layer.Id 5 against LayerId 9, is cleared through the Layer setter,
            // so the clear is tracked.
            if (!IsDeserializing && Layer != null && Layer.Id != newValue)
            {
                Layer = null;
            }
        }

        private VolumeLayer _layer;

        [DataMember]
        public VolumeLayer Layer
        {
            get
            {
                // Built from the record's layer on first read and then cached. A null record layer
                // leaves it null, and the lookup is tried again on the next read.
                if (_layer == null && PocoInstance.Layer != null)
                {
                    _layer = PocoInstance.Layer.GetOrCreateEntity<VolumeLayer>();
                }

                return _layer;
            }
            set
            {
                // Assigning the same layer again is ignored. Null always passes, so each clear is
                // tracked and announced.
                if (!ReferenceEquals(Layer, value) || value == null)
                {
                    var previousValue = _layer;
                    _layer = value;
                    PocoInstance.Layer = value == null ? null : value.PocoInstance;
                    FixupLayer(previousValue);
                    OnNavigationPropertyChanged("Layer");
                }
            }
        }

        private void FixupLayer(VolumeLayer previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Layer != null)
            {

                // Goes through the LayerId setter. Because the ids now match, ResetLayer leaves
                // the new Layer alone.
                LayerId = Layer.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // previousValue was read from _layer before the assignment, so the tracker keeps
                // the layer held before the change.
                ChangeTracker.RecordOriginalValue("Layer", previousValue);
            }
        }

        /// <summary>
        /// A new result holding this one's stored values, for a copy of the layer.
        /// </summary>
        public VolumeLayerResult CreateCopy()
        {
            return new VolumeLayerResult();
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                // A null list yields an empty collection.
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static VolumeLayerResult CreateEntityAsDeleted(int id)
        {
            // Id is set after the constructor has made a new Added entity, and MarkAsDeleted is
            // then called on it.
            var entity = new VolumeLayerResult { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

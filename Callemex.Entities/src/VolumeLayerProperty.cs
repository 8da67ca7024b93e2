/*
 * Wraps one stored property row of a volume layer: which input it is, how its range is
 * distributed, and its most likely, minimum and maximum values. The layer is held two ways, as the
 * LayerId column and as a lazily built Layer entity, and the setters keep the two in step. Setting
 * Layer writes LayerId, and setting LayerId to another id drops a loaded Layer. Copy helpers move
 * the value or the range to another property, and the static helpers build entities marked deleted
 * from a list of ids.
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
    /// The volume layer property entity over the stored VolumeLayerProperty, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class VolumeLayerProperty : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.VolumeLayerProperty PocoInstance;

        public VolumeLayerProperty()
        {
            InitializeNewEntity();
        }

        internal VolumeLayerProperty(GARRALIN.Kingdom.POCO.VolumeLayerProperty poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.VolumeLayerProperty();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumeLayerProperty, GARRALIN.Kingdom.POCO.VolumeLayerProperty, TResult>(kingdomQueryable as IKingdomQueryable<VolumeLayerProperty>, originalExpression as Expression<Func<VolumeLayerProperty, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<VolumeLayerProperty, GARRALIN.Kingdom.POCO.VolumeLayerProperty, TEntity>(kingdomQueryable as IKingdomQueryable<VolumeLayerProperty>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "VolumeLayerPropertySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int LayerId
        {
            get { return GetPropertyValue("LayerId", PocoInstance.LayerId); }
            // ResetLayer is handed to the reference-id check as its reset callback, so a new
            // LayerId can drop a Layer that no longer matches it.
            set { ValidateIntReferenceIdProperty("LayerId", LayerId, value, PocoInstance.LayerId, p => PocoInstance.LayerId = p, resetReference: ResetLayer); }
        }

        private void ResetLayer(int newValue)
        {
            // Clearing only when the ids differ keeps FixupLayer's own write of LayerId from
            // undoing the assignment. For example, setting Layer to a layer with Id 12 writes
            // LayerId 12, and ResetLayer sees 12 == 12 and leaves Layer in place.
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
                // Builds the entity from the stored record's layer on first read and caches it in
                // _layer. Later reads then return the same object until the setter replaces it.
                if (_layer == null && PocoInstance.Layer != null)
                {
                    _layer = PocoInstance.Layer.GetOrCreateEntity<VolumeLayer>();
                }

                return _layer;
            }
            set
            {
                // Assigning the same layer again does nothing. Assigning null always runs, which
                // records null as the original value and raises the change event even when no
                // layer was set.
                if (!ReferenceEquals(Layer, value) || value == null)
                {
                    var previousValue = _layer;
                    _layer = value;
                    // Keeps the stored record's layer link in step with the entity.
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

                // Writes the id through the LayerId setter so the column matches the new layer.
                // Clearing Layer leaves LayerId as it was.
                LayerId = Layer.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Records the layer held before the change, which was read from _layer before it
                // was overwritten.
                ChangeTracker.RecordOriginalValue("Layer", previousValue);
            }
        }

        [DataMember]
        public double? MostLikely
        {
            get { return GetPropertyValue("MostLikely", PocoInstance.MostLikely); }
            set { ValidateNullableDoubleProperty(false, "MostLikely", MostLikely, value, PocoInstance.MostLikely, p => PocoInstance.MostLikely = p); }
        }

        [DataMember]
        public double? Minimum
        {
            get { return GetPropertyValue("Minimum", PocoInstance.Minimum); }
            set { ValidateNullableDoubleProperty(false, "Minimum", Minimum, value, PocoInstance.Minimum, p => PocoInstance.Minimum = p); }
        }

        [DataMember]
        public double? Maximum
        {
            get { return GetPropertyValue("Maximum", PocoInstance.Maximum); }
            set { ValidateNullableDoubleProperty(false, "Maximum", Maximum, value, PocoInstance.Maximum, p => PocoInstance.Maximum = p); }
        }

        /// <summary>
        /// Which input of the layer this is.
        /// </summary>
        [DataMember]
        public VolumeLayerPropertyType Type
        {
            // The stored int is cast back to the enum without a check, so a stored number with no
            // matching member comes back as that bare number.
            get { return (VolumeLayerPropertyType)GetPropertyValue("Type", PocoInstance.Type); }
            set { ValidateIntNonReferenceIdProperty("Type", (int)Type, (int)value, PocoInstance.Type, p => PocoInstance.Type = p); }
        }

        /// <summary>
        /// How the minimum and maximum describe the distribution the value is drawn from.
        /// </summary>
        [DataMember]
        public VolumeLayerPropertyMinMaxType MinMaxType
        {
            get { return (VolumeLayerPropertyMinMaxType)GetPropertyValue("MinMaxType", PocoInstance.MinMaxType); }
            set { ValidateIntNonReferenceIdProperty("MinMaxType", (int)MinMaxType, (int)value, PocoInstance.MinMaxType, p => PocoInstance.MinMaxType = p); }
        }

        /// <summary>
        /// Gives the other property this one's value.
        /// </summary>
        public void CopyValueTo(VolumeLayerProperty target)
        {
            // Copies only MostLikely, through the target's setter so it gets the usual check. A
            // null target throws NullReferenceException.
            target.MostLikely = MostLikely;
        }

        /// <summary>
        /// Gives the other property this one's range and distribution, used to vary the value.
        /// </summary>
        public void CopySensitivityTo(VolumeLayerProperty target)
        {
            // Sets the distribution type first, then Minimum and Maximum, each through the
            // target's own setters.
            target.MinMaxType = MinMaxType;
            target.Minimum = Minimum;
            target.Maximum = Maximum;
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection rather than an error. Duplicate ids give one
            // entity each, so [4, 4] gives two.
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

        internal static VolumeLayerProperty CreateEntityAsDeleted(int id)
        {
            // The constructor runs first and leaves the entity Added over a new record. Only then
            // is Id set, so MarkAsDeleted acts on an entity that carries the row's id.
            var entity = new VolumeLayerProperty { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

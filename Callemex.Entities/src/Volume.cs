/*
 * Wraps a stored volume record so that its properties read and write through the base entity's
 * value lookup and checks, and exposes its layers and polygons as trackable collections kept in
 * step with that record. The public constructor creates a fresh record marked Added for creation,
 * while the internal one wraps an existing record as Unchanged. Each collection is filled lazily
 * from the stored record on first read, and its change handler is attached only afterwards. Later
 * adds and removes made through a collection update the stored record, the item's link back to
 * this volume and the change tracker together.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The volume entity over the stored Volume, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Volume : CallemexEntity
    {
        /// <summary>
        /// The stored record that every property reads and writes; both constructors assign it
        /// before calling BaseInitialize, so the base class always receives a non-null record.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Volume PocoInstance;

        public Volume()
        {
            InitializeNewEntity();
        }

        internal Volume(GARRALIN.Kingdom.POCO.Volume poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Volume();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a query over Volume and its stored record type; the overload below passes no
        /// projection expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Volume, GARRALIN.Kingdom.POCO.Volume, TResult>(kingdomQueryable as IKingdomQueryable<Volume>, originalExpression as Expression<Func<Volume, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Volume, GARRALIN.Kingdom.POCO.Volume, TEntity>(kingdomQueryable as IKingdomQueryable<Volume>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "VolumeSet"; }
        }

        /// <summary>
        /// Volume holds no single-valued navigation reference, so there is nothing to clear; the
        /// Layers and Polygons collections are left as they are.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<VolumeLayer> _layers;

        [DataMember]
        internal TrackableCollection<VolumeLayer> Layers
        {
            get
            {
                if (_layers == null)
                {
                    _layers = new TrackableCollection<VolumeLayer>();
                    // The handler is attached only after this loop, so loading existing layers
                    // does not run FixupLayers, which would add each stored layer to
                    // PocoInstance.Layers a second time and record it as a new item.
                    foreach (var item in PocoInstance.Layers)
                    {
                        _layers.Add(item.GetOrCreateEntity<VolumeLayer>());
                    }

                    _layers.CollectionChanged += FixupLayers;
                }

                return _layers;
            }
        }

        private void FixupLayers(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, the collection is being rebuilt from serialized data, so the
            // stored record and the change tracker are left untouched.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VolumeLayer item in e.NewItems)
                {
                    PocoInstance.Layers.Add(item.PocoInstance);
                    // Setting the back-reference lets the layer's own fixup copy this volume's Id
                    // into its VolumeId; when the layer already points here, its setter does
                    // nothing.
                    item.Volume = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Layers");
                }
            }

            if (e.OldItems != null)
            {
                foreach (VolumeLayer item in e.OldItems)
                {
                    PocoInstance.Layers.Remove(item.PocoInstance);
                    // The link is cleared only if it still points here, so a layer that has
                    // already moved to another volume keeps its new owner.
                    if (ReferenceEquals(item.Volume, this))
                    {
                        item.Volume = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Layers");
                }
            }
        }

        private TrackableCollection<VolumePolygon> _polygons;

        [DataMember]
        internal TrackableCollection<VolumePolygon> Polygons
        {
            get
            {
                if (_polygons == null)
                {
                    _polygons = new TrackableCollection<VolumePolygon>();
                    foreach (var item in PocoInstance.Polygons)
                    {
                        _polygons.Add(item.GetOrCreateEntity<VolumePolygon>());
                    }

                    _polygons.CollectionChanged += FixupPolygons;
                }

                return _polygons;
            }
        }

        /// <summary>
        /// Mirrors FixupLayers for polygons: adds and removes go to the stored record, the
        /// back-reference and the change tracker, in that order.
        /// </summary>
        private void FixupPolygons(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (VolumePolygon item in e.NewItems)
                {
                    PocoInstance.Polygons.Add(item.PocoInstance);
                    item.Volume = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Polygons");
                }
            }

            if (e.OldItems != null)
            {
                foreach (VolumePolygon item in e.OldItems)
                {
                    PocoInstance.Polygons.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Volume, this))
                    {
                        item.Volume = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Polygons");
                }
            }
        }


        /// <summary>
        /// Not a DataMember, so this flag is not serialized; a VolumeLayer sets it to true whenever
        /// one of its tracked values changes.
        /// </summary>
        private bool _dataChanged;

        /// <summary>
        /// Whether the volume or one of its layers was changed and the project needs saving.
        /// </summary>
        public bool DataChanged
        {
            get { return _dataChanged; }
            // Raises DataChanged on every assignment, even when the new value equals the old one,
            // so listeners also see a reset to false.
            set
            {
                _dataChanged = value;
                OnPropertyChanged("DataChanged");
            }
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // Writes pass through ValidateStringProperty with the current and stored values, and
            // the lambda is what finally stores the new value on the record.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            // Id-style properties use the non-reference Id check, so a change here does not reset
            // any navigation reference.
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps a stored display-info POCO as a tracked entity holding display settings for one owner: an
 * authored name, a manager object or a composite log attribute. Each owner link caches a wrapper
 * that is built lazily from the POCO. Setting a link writes the POCO first, then runs a fixup that
 * keeps the owner's DisplayInfoCollection in step and records the old value for change tracking.
 * Plain values are read from and written to the POCO through the base class's typed helpers. Color
 * and ParentEntity are derived views over ColorIndexInternal and the owner links.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The display info entity over the stored DisplayInfo, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DisplayInfo : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property reads and writes. Both constructors assign it
        /// before BaseInitialize receives it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.DisplayInfo PocoInstance;

        /// <summary>
        /// Creates a new display info with its own fresh POCO, registered as Added with the Create
        /// option.
        /// </summary>
        public DisplayInfo()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a POCO that already exists and registers it as Unchanged with no CRUD option, so
        /// loading it records no change.
        /// </summary>
        internal DisplayInfo(GARRALIN.Kingdom.POCO.DisplayInfo poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DisplayInfo();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null when TEntity or the expression is not for DisplayInfo, and that
        /// null is passed on unchanged to the query wrapper.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DisplayInfo, GARRALIN.Kingdom.POCO.DisplayInfo, TResult>(kingdomQueryable as IKingdomQueryable<DisplayInfo>, originalExpression as Expression<Func<DisplayInfo, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload, but with no expression: null is passed in its place.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DisplayInfo, GARRALIN.Kingdom.POCO.DisplayInfo, TEntity>(kingdomQueryable as IKingdomQueryable<DisplayInfo>, null, currentAuthorId);
        }

        /// <summary>
        /// Gives the base class the POCO behind this entity.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "DisplayInfoSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private AuthoredName _authoredName;

        [DataMember]
        public AuthoredName AuthoredName
        {
            // The wrapper is built only on the first read, and only if the POCO has an authored
            // name. Later reads return the cached field without looking at the POCO again.
            get
            {
                if (_authoredName == null && PocoInstance.AuthoredName != null)
                {
                    _authoredName = PocoInstance.AuthoredName.GetOrCreateEntity<AuthoredName>();
                }

                return _authoredName;
            }
            set
            {
                // Runs for a different reference, and also for every null assignment, even when
                // the link is already null. Clearing the link therefore always re-runs the fixup
                // and the change notification.
                if (!ReferenceEquals(AuthoredName, value) || value == null)
                {
                    var previousValue = _authoredName;
                    _authoredName = value;
                    // The POCO link is updated before the fixup so that the getter, which the
                    // fixup and later reads call, cannot rebuild a wrapper from the old POCO
                    // reference.
                    PocoInstance.AuthoredName = value == null ? null : value.PocoInstance;
                    FixupAuthoredName(previousValue);
                    OnNavigationPropertyChanged("AuthoredName");
                }
            }
        }

        /// <summary>
        /// Unlike the other two owner links, this only records the previous authored name for
        /// change tracking. No collection on the authored name is touched.
        /// </summary>
        private void FixupAuthoredName(AuthoredName previousValue)
        {
            // While deserializing, the fixup does nothing at all: it syncs no collections and
            // records no original values.
            if (IsDeserializing)
            {
                return;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("AuthoredName", previousValue);
            }
        }

        private BaseManagerObject _baseManagerObject;

        [DataMember]
        internal BaseManagerObject BaseManagerObject
        {
            get
            {
                if (_baseManagerObject == null && PocoInstance.BaseManagerObject != null)
                {
                    _baseManagerObject = PocoInstance.BaseManagerObject.GetOrCreateEntity<BaseManagerObject>();
                }

                return _baseManagerObject;
            }
            set
            {
                if (!ReferenceEquals(BaseManagerObject, value) || value == null)
                {
                    var previousValue = _baseManagerObject;
                    _baseManagerObject = value;
                    PocoInstance.BaseManagerObject = value == null ? null : value.PocoInstance;
                    FixupBaseManagerObject(previousValue);
                    OnNavigationPropertyChanged("BaseManagerObject");
                }
            }
        }

        private void FixupBaseManagerObject(BaseManagerObject previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The display info is detached from the old manager object before it is attached to
            // the new one. Moving it from A to B leaves it only in B's DisplayInfoCollection.
            if (previousValue != null)
            {
                previousValue.DisplayInfoCollection.Remove(this);
            }

            if (BaseManagerObject != null)
            {
                // The Contains check keeps this display info in the collection only once if the
                // fixup runs again for the same owner.
                if (!BaseManagerObject.DisplayInfoCollection.Contains(this))
                {
                    BaseManagerObject.DisplayInfoCollection.Add(this);
                }
            }

            // The value recorded is previousValue, the owner held before this assignment, not the
            // new owner.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("BaseManagerObject", previousValue);
            }
        }

        [DataMember]
        public int? ColorIndexInternal
        {
            get { return GetPropertyValue("ColorIndexInternal", PocoInstance.ColorIndexInternal); }
            set { ValidateIntNonReferenceIdProperty("ColorIndexInternal", ColorIndexInternal, value, PocoInstance.ColorIndexInternal, p => PocoInstance.ColorIndexInternal = p); }
        }

        private CompositeLogAttribute _compositeLogAttribute;

        [DataMember]
        public CompositeLogAttribute CompositeLogAttribute
        {
            get
            {
                if (_compositeLogAttribute == null && PocoInstance.CompositeLogAttribute != null)
                {
                    _compositeLogAttribute = PocoInstance.CompositeLogAttribute.GetOrCreateEntity<CompositeLogAttribute>();
                }

                return _compositeLogAttribute;
            }
            set
            {
                if (!ReferenceEquals(CompositeLogAttribute, value) || value == null)
                {
                    var previousValue = _compositeLogAttribute;
                    _compositeLogAttribute = value;
                    PocoInstance.CompositeLogAttribute = value == null ? null : value.PocoInstance;
                    FixupCompositeLogAttribute(previousValue);
                    OnNavigationPropertyChanged("CompositeLogAttribute");
                }
            }
        }

        private void FixupCompositeLogAttribute(CompositeLogAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // Same move rule as for the manager object: it leaves the old attribute's
                // collection first.
                previousValue.DisplayInfoCollection.Remove(this);
            }

            if (CompositeLogAttribute != null)
            {
                if (!CompositeLogAttribute.DisplayInfoCollection.Contains(this))
                {
                    CompositeLogAttribute.DisplayInfoCollection.Add(this);
                }
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompositeLogAttribute", previousValue);
            }
        }

        [DataMember]
        public int ParentId
        {
            get { return GetPropertyValue("ParentId", PocoInstance.ParentId); }
            set { ValidateIntNonReferenceIdProperty("ParentId", ParentId, value, PocoInstance.ParentId, p => PocoInstance.ParentId = p); }
        }

        [DataMember]
        public int? Visibility
        {
            get { return GetPropertyValue("Visibility", PocoInstance.Visibility); }
            set { ValidateIntNonReferenceIdProperty("Visibility", Visibility, value, PocoInstance.Visibility, p => PocoInstance.Visibility = p); }
        }

        [DataMember]
        public int AbsObjId
        {
            get { return GetPropertyValue("AbsObjId", PocoInstance.AbsObjId); }
            set { ValidateIntNonReferenceIdProperty("AbsObjId", AbsObjId, value, PocoInstance.AbsObjId, p => PocoInstance.AbsObjId = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        [DataMember]
        public string ParentIid
        {
            get { return GetPropertyValue("ParentIid", PocoInstance.ParentIid); }
            set { ValidateStringProperty("ParentIid", ParentIid, value, PocoInstance.ParentIid, true, 0, false, p => PocoInstance.ParentIid = p); }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The display color, held as its color index.
        /// </summary>
        internal IndexedColor Color
        {
            // A null index reads as index 0. Once Color is set, the stored index is no longer
            // null, so a missing color cannot be restored through this property.
            get { return new IndexedColor(ColorIndexInternal ?? 0); }
            set { ColorIndexInternal = value.Index; }
        }

        /// <summary>
        /// The object that the display settings belong to, when it is at hand: its authored name,
        /// manager object or composite log attribute.
        /// </summary>
        internal CallemexEntity ParentEntity
        {
            // The order decides the result. An explicitly set parent wins, then the authored name,
            // the manager object and the composite log attribute. For example, with no explicit
            // parent, no authored name and a manager object set, the manager object is returned.
            // Reading this can build wrappers through those getters. The casts give the ?? chain a
            // single type.
            get { return _parentEntity ?? (CallemexEntity)AuthoredName ?? (CallemexEntity)BaseManagerObject ?? CompositeLogAttribute; }
            // Setting null makes the getter fall back to the owner links again.
            set { _parentEntity = value; }
        }

        /// <summary>
        /// The object given when the display info was made for it.
        /// </summary>
        private CallemexEntity _parentEntity;
    }
}

/*
 * Wraps a stored raster log name alias record so that every read and write goes through its
 * backing POCO object, with change tracking and value checks done by the base entity methods.
 * Scalar properties read through GetPropertyValue and write through a base Validate method, which
 * gets a lambda that stores the value in the POCO. The two navigation properties, AliasSource and
 * RasterLogAlias, cache a wrapper built from the POCO's reference on first read. Setting one
 * updates the POCO, runs a fixup that copies the parent's Id into the matching Id property, and
 * records the previous parent. Setting an Id property in turn drops a loaded parent whose Id no
 * longer matches.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The raster log name alias entity over the stored RasterLogNameAlias, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class RasterLogNameAlias : CallemexEntity
    {
        /// <summary>
        /// Backing record for all properties: getters read from it and setters write into it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.RasterLogNameAlias PocoInstance;

        /// <summary>
        /// A new entity gets a fresh POCO and starts as Added with the Create option.
        /// </summary>
        public RasterLogNameAlias()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing POCO as Unchanged with no CRUD option.
        /// </summary>
        internal RasterLogNameAlias(GARRALIN.Kingdom.POCO.RasterLogNameAlias poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.RasterLogNameAlias();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Both arguments are cast with as, so arguments typed for another entity are passed on as
        /// null.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogNameAlias, GARRALIN.Kingdom.POCO.RasterLogNameAlias, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogNameAlias>, originalExpression as Expression<Func<RasterLogNameAlias, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// No select expression is given here, so null is passed and no projection is applied.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogNameAlias, GARRALIN.Kingdom.POCO.RasterLogNameAlias, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogNameAlias>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "RasterLogNameAliasSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper around PocoInstance.AliasSource. It is built lazily by the getter.
        /// </summary>
        private Source _aliasSource;

        [DataMember]
        public Source AliasSource
        {
            get
            {
                if (_aliasSource == null && PocoInstance.AliasSource != null)
                {
                    _aliasSource = PocoInstance.AliasSource.GetOrCreateEntity<Source>();
                }

                return _aliasSource;
            }
            set
            {
                // The comparison uses the getter, so it may first build the wrapper from the POCO.
                // Assigning null always passes, even when nothing is attached.
                if (!ReferenceEquals(AliasSource, value) || value == null)
                {
                    var previousValue = _aliasSource;
                    _aliasSource = value;
                    // Must come before the fixup. While _aliasSource is null, the getter rebuilds
                    // the entity from the POCO, so the fixup would otherwise still see the old
                    // parent.
                    PocoInstance.AliasSource = value == null ? null : value.PocoInstance;
                    FixupAliasSource(previousValue);
                    OnNavigationPropertyChanged("AliasSource");
                }
            }
        }

        private void FixupAliasSource(Source previousValue)
        {
            // While deserializing, the serialized data already holds the relationship, so no Id
            // copy or change record is made.
            if (IsDeserializing)
            {
                return;
            }

            // Unlike the RasterLogAlias fixup, no collection on the Source side is updated.
            // Clearing the reference leaves AliasSourceId at its old value.
            if (AliasSource != null)
            {

                AliasSourceId = AliasSource.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("AliasSource", previousValue);
            }
        }

        [DataMember]
        public int? AliasSourceId
        {
            get { return GetNullableIdValue("AliasSourceId", PocoInstance.AliasSourceId); }
            // ResetAliasSource is passed as the reset callback, so a changed Id can detach the
            // loaded source.
            set { ValidateNullableIntReferenceIdProperty("AliasSourceId", AliasSourceId, value, PocoInstance.AliasSourceId, p => PocoInstance.AliasSourceId = p, resetReference: ResetAliasSource); }
        }

        private void ResetAliasSource(int? newValue)
        {
            // For example, with an attached source of Id 5, setting AliasSourceId to 7 or null
            // detaches it through the setter. That records the old source. Setting it back to 5
            // keeps it.
            if (!IsDeserializing && AliasSource != null && AliasSource.Id != newValue)
            {
                AliasSource = null;
            }
        }

        private RasterLogAlias _rasterLogAlias;

        [DataMember]
        public RasterLogAlias RasterLogAlias
        {
            get
            {
                if (_rasterLogAlias == null && PocoInstance.RasterLogAlias != null)
                {
                    _rasterLogAlias = PocoInstance.RasterLogAlias.GetOrCreateEntity<RasterLogAlias>();
                }

                return _rasterLogAlias;
            }
            set
            {
                // Same guard as AliasSource: null always gets through, so clearing always runs the
                // fixup and notification.
                if (!ReferenceEquals(RasterLogAlias, value) || value == null)
                {
                    var previousValue = _rasterLogAlias;
                    _rasterLogAlias = value;
                    PocoInstance.RasterLogAlias = value == null ? null : value.PocoInstance;
                    FixupRasterLogAlias(previousValue);
                    OnNavigationPropertyChanged("RasterLogAlias");
                }
            }
        }

        private void FixupRasterLogAlias(RasterLogAlias previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The entity leaves the old parent's collection before it joins the new one, so it is
            // never listed under two parents.
            if (previousValue != null)
            {
                previousValue.RasterLogNameAliases.Remove(this);
            }

            if (RasterLogAlias != null)
            {
                // The Contains check keeps the entity from being added twice when the parent
                // already lists it.
                if (!RasterLogAlias.RasterLogNameAliases.Contains(this))
                {
                    RasterLogAlias.RasterLogNameAliases.Add(this);
                }

                // This assignment re-enters ResetRasterLogAlias with the parent's own Id, so the
                // parent just attached is kept.
                RasterLogAliasId = RasterLogAlias.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("RasterLogAlias", previousValue);
            }
        }

        [DataMember]
        public int RasterLogAliasId
        {
            get { return GetPropertyValue("RasterLogAliasId", PocoInstance.RasterLogAliasId); }
            set { ValidateIntReferenceIdProperty("RasterLogAliasId", RasterLogAliasId, value, PocoInstance.RasterLogAliasId, p => PocoInstance.RasterLogAliasId = p, resetReference: ResetRasterLogAlias); }
        }

        private void ResetRasterLogAlias(int newValue)
        {
            // Non-nullable counterpart of ResetAliasSource: the loaded parent is dropped once its
            // Id differs from the new RasterLogAliasId.
            if (!IsDeserializing && RasterLogAlias != null && RasterLogAlias.Id != newValue)
            {
                RasterLogAlias = null;
            }
        }

        [DataMember]
        public int? AliasOrder
        {
            get { return GetPropertyValue("AliasOrder", PocoInstance.AliasOrder); }
            // Plain value with no reset callback, so a change touches no navigation property.
            set { ValidateIntNonReferenceIdProperty("AliasOrder", AliasOrder, value, PocoInstance.AliasOrder, p => PocoInstance.AliasOrder = p); }
        }

        [DataMember]
        public double? AliasScale
        {
            get { return GetPropertyValue("AliasScale", PocoInstance.AliasScale); }
            set { ValidateNullableDoubleProperty(false, "AliasScale", AliasScale, value, PocoInstance.AliasScale, p => PocoInstance.AliasScale = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int? NameId
        {
            get { return GetPropertyValue("NameId", PocoInstance.NameId); }
            set { ValidateIntNonReferenceIdProperty("NameId", NameId, value, PocoInstance.NameId, p => PocoInstance.NameId = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            // Unlike the two reference ids, no reset callback is passed, so the owning author is
            // stored without affecting any relationship.
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }

        [DataMember]
        public int LogNameId
        {
            get { return GetPropertyValue("LogNameId", PocoInstance.LogNameId); }
            // LogNameId is stored as a plain value; no navigation property depends on it here.
            set { ValidateIntNonReferenceIdProperty("LogNameId", LogNameId, value, PocoInstance.LogNameId, p => PocoInstance.LogNameId = p); }
        }
    }
}

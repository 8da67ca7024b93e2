/*
 * Wraps a single POCO row of the track table as a change-tracked entity. Every scalar getter reads
 * through GetPropertyValue or GetNullableIdValue from the shared PocoInstance. Every setter hands
 * the new value to a base Validate helper, together with a callback that writes the value back
 * into the POCO. The section, unit and name navigations wrap the POCO's own references on first
 * read, and their setters keep the POCO reference, the foreign-key Id, the parent's collection and
 * the change tracker's original values consistent through the Fixup methods. A constructor must
 * set PocoInstance before any property is touched.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    using TRasterLogTrackPoco = GARRALIN.Kingdom.POCO.TRasterLogTrack;
    
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so the
    /// parent-to-child and child-to-parent links serialize without looping. The KnownType entries
    /// let it accept the three navigation types.
    /// </summary>
    [DataContract(IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{202D6ABC-8DD8-4184-8B9C-E5CB27E7F81D}")]
    [ObjectGuid("{202D6ABC-8DD8-4184-8B9C-E5CB27E7F81D}")]
    [KnownType(typeof(RasterLogSection))]
    [KnownType(typeof(Unit))]
    [KnownType(typeof(RasterLogName))]
    internal class TRasterLogTrack : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region Selector Overrides
        /// <summary>
        /// Hands the query and projection to a selected queryable typed for this entity and its
        /// POCO. Both arguments are narrowed with as-casts, so a queryable or expression of another
        /// element type arrives as null rather than throwing here.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TRasterLogTrack, TRasterLogTrackPoco, TResult>(kingdomQueryable as IKingdomQueryable<TRasterLogTrack>, originalExpression as System.Linq.Expressions.Expression<Func<TRasterLogTrack, TResult>>, currentAuthorId);
        }
        
        /// <summary>
        /// Overload without a projection: it passes a null expression of the right type to the same
        /// selected queryable.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TRasterLogTrack, TEntity>> orignalExpression = null;
            return new SelectedKingdomQueryable<TRasterLogTrack, TRasterLogTrackPoco, TEntity>(kingdomQueryable as IKingdomQueryable<TRasterLogTrack>, orignalExpression, currentAuthorId);
        }
        #endregion
        
        #region POCO Instance Methods
        /// <summary>
        /// The single backing store for every primitive and navigation property. The getters and
        /// setters read and write it directly, and the base class reaches it through
        /// ICallemexPocoEntity.
        /// </summary>
        internal TRasterLogTrackPoco PocoInstance;
        
        /// <summary>
        /// Used by both public constructors: it creates an empty POCO and registers the entity with
        /// the base as Added with the Create option.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TRasterLogTrack();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        #endregion
        
        #region Constructors
        public TRasterLogTrack()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// Wraps a POCO that already exists, such as one loaded by a query, so the entity starts
        /// Unchanged with no CRUD option and keeps that POCO instead of creating a new one.
        /// </summary>
        internal TRasterLogTrack(TRasterLogTrackPoco poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        
        /// <summary>
        /// Same as the parameterless constructor, but the base default of Create is then replaced
        /// by the caller's option.
        /// </summary>
        public TRasterLogTrack(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion
        
        #region ICallemexPocoEntity
        /// <summary>
        /// Gives the base class the wrapped POCO, which the shared Validate, GetPropertyValue and
        /// bulk-copy helpers work on.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion
        
        #region Primitive Properties
        [DataMember]
        public int RasterLogSectionId
        {
            get
            {
                return GetPropertyValue("RasterLogSectionId", PocoInstance.RasterLogSectionId);
            }
            set
            {
                // The first callback writes the POCO field and the last one runs
                // ResetRasterLogSection. Because of that, changing the Id can drop a cached
                // section whose Id no longer matches.
                ValidateIntReferenceIdProperty("RasterLogSectionId", this.RasterLogSectionId, value, PocoInstance.RasterLogSectionId, newValue => { SetPocoRasterLogSectionId(newValue);  }, newValue => {  }, () => {  }, newValue => { ResetRasterLogSection(newValue); } );
            }
        }
        
        private void SetPocoRasterLogSectionId(int newValue)
        {
            PocoInstance.RasterLogSectionId = newValue;
        }
        
        /// <summary>
        /// Keeps the navigation from contradicting the foreign key. With a section of Id 5, setting
        /// 7 sets RasterLogSection to null, and its setter then removes this track from that
        /// section's TRasterLogTracks. A section with Id 0 is kept only when newValue.IsNull() is
        /// true.
        /// </summary>
        private void ResetRasterLogSection(int newValue)
        {
            // Skipped while deserializing, so an Id read from serialized data cannot discard a
            // navigation restored from the same data.
            if (IsDeserializing) { return; }
            if (this.RasterLogSection != null
                && this.RasterLogSection.Id != newValue)
            {
                if (this.RasterLogSection.Id > 0 || !newValue.IsNull())
                {
                    this.RasterLogSection = null;
                }
            }
        }
        
        [DataMember]
        public int RasterLogNameId
        {
            get
            {
                return GetPropertyValue("RasterLogNameId", PocoInstance.RasterLogNameId);
            }
            set
            {
                ValidateIntReferenceIdProperty("RasterLogNameId", this.RasterLogNameId, value, PocoInstance.RasterLogNameId, newValue => { SetPocoRasterLogNameId(newValue);  }, newValue => {  }, () => {  }, newValue => { ResetRasterLogName(newValue); } );
            }
        }
        
        private void SetPocoRasterLogNameId(int newValue)
        {
            PocoInstance.RasterLogNameId = newValue;
        }
        
        /// <summary>
        /// Same rule as ResetRasterLogSection, applied to the name navigation and RasterLogNameId.
        /// </summary>
        private void ResetRasterLogName(int newValue)
        {
            if (IsDeserializing) { return; }
            if (this.RasterLogName != null
                && this.RasterLogName.Id != newValue)
            {
                if (this.RasterLogName.Id > 0 || !newValue.IsNull())
                {
                    this.RasterLogName = null;
                }
            }
        }
        
        [DataMember]
        public Nullable<int> UnitId
        {
            get
            {
                return GetNullableIdValue("UnitId", PocoInstance.UnitId);
            }
            set
            {
                // UnitId is nullable, so it is read with GetNullableIdValue and checked by the
                // nullable reference-Id validator. A null means no unit.
                ValidateNullableIntReferenceIdProperty("UnitId", this.UnitId, value, PocoInstance.UnitId, newValue => { SetPocoUnitId(newValue);  }, newValue => {  }, () => {  }, newValue => { ResetUnit(newValue); } );
            }
        }
        
        private void SetPocoUnitId(Nullable<int> newValue)
        {
            PocoInstance.UnitId = newValue;
        }
        
        /// <summary>
        /// Here the comparison is between an int Id and an int?. When newValue is null the ids
        /// count as different, so a loaded unit is cleared unless it has a non-positive Id and
        /// newValue.IsNull() holds.
        /// </summary>
        private void ResetUnit(Nullable<int> newValue)
        {
            if (IsDeserializing) { return; }
            if (this.Unit != null
                && this.Unit.Id != newValue)
            {
                if (this.Unit.Id > 0 || !newValue.IsNull())
                {
                    this.Unit = null;
                }
            }
        }
        
    
        [DataMember]
        public Nullable<int> TrackImageTop
        {
            get
            {
                return GetPropertyValue("TrackImageTop", PocoInstance.TrackImageTop);
            }
            set
            {
                // A plain coordinate with no navigation behind it, so the non-reference validator
                // gets only the three callbacks and no reset.
                ValidateIntNonReferenceIdProperty("TrackImageTop", this.TrackImageTop, value, PocoInstance.TrackImageTop, newValue => { SetPocoTrackImageTop(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackImageTop(Nullable<int> newValue)
        {
            PocoInstance.TrackImageTop = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackImageBottom
        {
            get
            {
                return GetPropertyValue("TrackImageBottom", PocoInstance.TrackImageBottom);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackImageBottom", this.TrackImageBottom, value, PocoInstance.TrackImageBottom, newValue => { SetPocoTrackImageBottom(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackImageBottom(Nullable<int> newValue)
        {
            PocoInstance.TrackImageBottom = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackImageLeft
        {
            get
            {
                return GetPropertyValue("TrackImageLeft", PocoInstance.TrackImageLeft);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackImageLeft", this.TrackImageLeft, value, PocoInstance.TrackImageLeft, newValue => { SetPocoTrackImageLeft(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackImageLeft(Nullable<int> newValue)
        {
            PocoInstance.TrackImageLeft = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackImageRight
        {
            get
            {
                return GetPropertyValue("TrackImageRight", PocoInstance.TrackImageRight);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackImageRight", this.TrackImageRight, value, PocoInstance.TrackImageRight, newValue => { SetPocoTrackImageRight(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackImageRight(Nullable<int> newValue)
        {
            PocoInstance.TrackImageRight = newValue;
        }
        
    
        /// <summary>
        /// The header and footer bounds below follow the same pattern as the image bounds:
        /// GetPropertyValue on read, the non-reference int validator on write.
        /// </summary>
        [DataMember]
        public Nullable<int> TrackHeaderTop
        {
            get
            {
                return GetPropertyValue("TrackHeaderTop", PocoInstance.TrackHeaderTop);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackHeaderTop", this.TrackHeaderTop, value, PocoInstance.TrackHeaderTop, newValue => { SetPocoTrackHeaderTop(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackHeaderTop(Nullable<int> newValue)
        {
            PocoInstance.TrackHeaderTop = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackHeaderBottom
        {
            get
            {
                return GetPropertyValue("TrackHeaderBottom", PocoInstance.TrackHeaderBottom);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackHeaderBottom", this.TrackHeaderBottom, value, PocoInstance.TrackHeaderBottom, newValue => { SetPocoTrackHeaderBottom(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackHeaderBottom(Nullable<int> newValue)
        {
            PocoInstance.TrackHeaderBottom = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackFooterTop
        {
            get
            {
                return GetPropertyValue("TrackFooterTop", PocoInstance.TrackFooterTop);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackFooterTop", this.TrackFooterTop, value, PocoInstance.TrackFooterTop, newValue => { SetPocoTrackFooterTop(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackFooterTop(Nullable<int> newValue)
        {
            PocoInstance.TrackFooterTop = newValue;
        }
        
    
        [DataMember]
        public Nullable<int> TrackFooterBottom
        {
            get
            {
                return GetPropertyValue("TrackFooterBottom", PocoInstance.TrackFooterBottom);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TrackFooterBottom", this.TrackFooterBottom, value, PocoInstance.TrackFooterBottom, newValue => { SetPocoTrackFooterBottom(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoTrackFooterBottom(Nullable<int> newValue)
        {
            PocoInstance.TrackFooterBottom = newValue;
        }
        
    
        [DataMember]
        public string Remarks
        {
            get
            {
                return GetPropertyValue("Remarks", PocoInstance.Remarks);
            }
            set
            {
                // Strings go through ValidateStringProperty. This passes 4000 where the audit name
                // fields pass 255, with the same true and false flags.
                ValidateStringProperty("Remarks", this.Remarks, value, PocoInstance.Remarks, true, 4000, false, newValue => { SetPocoRemarks(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoRemarks(string newValue)
        {
            PocoInstance.Remarks = newValue;
        }
        
        /// <summary>
        /// The four audit fields and the two audit Ids have internal setters, so only code in this
        /// assembly can write them. Those writes still go through the validators.
        /// </summary>
        [DataMember]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue("CreateBy", PocoInstance.CreateBy);
            }
            internal set
            {
                ValidateStringProperty("CreateBy", this.CreateBy, value, PocoInstance.CreateBy, true, 255, false, newValue => { SetPocoCreateBy(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }
        
        [DataMember]
        public Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, newValue => { SetPocoCreateDate(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoCreateDate(Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        
        [DataMember]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy);
            }
            internal set
            {
                ValidateStringProperty("LastModifyBy", this.LastModifyBy, value, PocoInstance.LastModifyBy, true, 255, false, newValue => { SetPocoLastModifyBy(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }
        
        [DataMember]
        public Nullable<global::System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, newValue => { SetPocoLastModifyDate(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoLastModifyDate(Nullable<global::System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        
        [DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                // The audit user Ids are read like UnitId with GetNullableIdValue, but written
                // with the non-reference validator, since no navigation property is attached to
                // them.
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, newValue => { SetPocoCreateById(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoCreateById(Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        [DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, newValue => { SetPocoLastModifyById(newValue);  }, newValue => {  }, () => {  });
            }
        }
        
        private void SetPocoLastModifyById(Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Cached wrapper for the section. The getter wraps PocoInstance.RasterLogSection on first
        /// read and then returns the cached object for as long as the field is non-null.
        /// </summary>
        private RasterLogSection _rasterLogSection;
        [DataMember]
        public RasterLogSection RasterLogSection
        {
            get
            {
                if (_rasterLogSection == null && PocoInstance.RasterLogSection != null)
                {
                    _rasterLogSection = PocoInstance.RasterLogSection.GetOrCreateEntity<RasterLogSection>();
                }
                return _rasterLogSection;
            }
            set
            {
                // Assigning null always passes this test, so clearing a navigation that is already
                // empty still runs the fixup and raises the change notification.
                if (!ReferenceEquals(RasterLogSection, value) || value == null)
                {
                    // Read after the getter in the test has filled the cache, so previousValue is
                    // the section that was actually attached, even if it had not been read before.
                    var previousValue = _rasterLogSection;
                    _rasterLogSection = value;
                    // The POCO reference is updated before the fixup, so the fixup and anything it
                    // triggers see the new state.
                    PocoInstance.RasterLogSection = value == null ? null : value.PocoInstance;
                    FixupRasterLogSection(previousValue);
                    OnNavigationPropertyChanged("RasterLogSection");
                }
            }
        }
        
        /// <summary>
        /// Same lazy cache and setter order as the section navigation, for the optional unit.
        /// </summary>
        private Unit _unit;
        [DataMember]
        public Unit Unit
        {
            get
            {
                if (_unit == null && PocoInstance.Unit != null)
                {
                    _unit = PocoInstance.Unit.GetOrCreateEntity<Unit>();
                }
                return _unit;
            }
            set
            {
                if (!ReferenceEquals(Unit, value) || value == null)
                {
                    var previousValue = _unit;
                    _unit = value;
                    PocoInstance.Unit = value == null ? null : value.PocoInstance;
                    FixupUnit(previousValue);
                    OnNavigationPropertyChanged("Unit");
                }
            }
        }
        
        /// <summary>
        /// Same lazy cache and setter order as the section navigation, for the log name.
        /// </summary>
        private RasterLogName _rasterLogName;
        [DataMember]
        public RasterLogName RasterLogName
        {
            get
            {
                if (_rasterLogName == null && PocoInstance.RasterLogName != null)
                {
                    _rasterLogName = PocoInstance.RasterLogName.GetOrCreateEntity<RasterLogName>();
                }
                return _rasterLogName;
            }
            set
            {
                if (!ReferenceEquals(RasterLogName, value) || value == null)
                {
                    var previousValue = _rasterLogName;
                    _rasterLogName = value;
                    PocoInstance.RasterLogName = value == null ? null : value.PocoInstance;
                    FixupRasterLogName(previousValue);
                    OnNavigationPropertyChanged("RasterLogName");
                }
            }
        }
        #endregion
        
        #region EntitySetName
        public override string EntitySetName
        {
            // Name of the entity set for this type.
            get { return "TRasterLogTrackSet"; }
        }
        #endregion
        #region AllNavigationEntities
        /// <summary>
        /// Builds a new list on each read, in the order section, unit, name, and skips null
        /// references. Reading the properties can create wrappers from the POCO as a side effect.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var allNavs = new List<ICallemexEntity>();
                if (this.RasterLogSection.IsNotNull())
                {
                    allNavs.Add(this.RasterLogSection);
                }
                if (this.Unit.IsNotNull())
                {
                    allNavs.Add(this.Unit);
                }
                if (this.RasterLogName.IsNotNull())
                {
                    allNavs.Add(this.RasterLogName);
                }
                return allNavs;
            }
        }
        #endregion
        
        #region Bulk Update Methods
        /// <summary>
        /// This entity has no child collections, so only itself is reported. While IsEntityValid is
        /// true, errorHandler gets a ConstraintException whose message names patentEntity's type
        /// and this type. An entity that is already invalid produces no call.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string error = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }
        
        /// <summary>
        /// Each null assignment goes through the navigation setters. It therefore removes this
        /// track from every parent collection and records the change, and for the unit it also
        /// clears UnitId.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            RasterLogSection = null;
            Unit = null;
            RasterLogName = null;
        }
        #endregion
        
        
        #region Fixup Methods
        /// <summary>
        /// Runs after every assignment of RasterLogSection. It moves this track from the previous
        /// section's TRasterLogTracks to the new one's, copies the new section's Id into
        /// RasterLogSectionId, and updates the change tracker.
        /// </summary>
        private void FixupRasterLogSection(RasterLogSection previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.TRasterLogTracks.Remove(this);
            }
            
	
            if (RasterLogSection != null)
            {
                RasterLogSection.TRasterLogTracks.Add(this);
                // Setting the Id re-enters its setter and ResetRasterLogSection. That call does
                // nothing, because the Id now equals the attached section's Id.
                RasterLogSectionId = RasterLogSection.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
              // Going back to the recorded original undoes the change. For example, attached to A,
              // then set to B, records A; set back to A, the entry is removed and no navigation
              // change remains.
              if (ChangeTracker.OriginalValues.ContainsKey("RasterLogSection") && ChangeTracker.OriginalValues["RasterLogSection"] == RasterLogSection)
              {
                  ChangeTracker.OriginalValues.Remove("RasterLogSection");
              }
              else
              {
                  ChangeTracker.RecordOriginalValue("RasterLogSection", previousValue);
              }
              // A newly attached parent that is not being tracked is started, so its later changes
              // are recorded as well.
              if (RasterLogSection != null && !RasterLogSection.ChangeTracker.ChangeTrackingEnabled)
              {
                  RasterLogSection.StartTracking();
              }
            }
        }
        
        /// <summary>
        /// Like FixupRasterLogSection, except that a null unit also clears UnitId unless skipKeys
        /// is true. Every call in this class passes only previousValue, so the key is cleared.
        /// </summary>
        private void FixupUnit(Unit previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                // On the unit side the collection is named TRasterLogTrack, and it holds every
                // track pointing at that unit.
                previousValue.TRasterLogTrack.Remove(this);
            }
            
	
            if (Unit != null)
            {
                Unit.TRasterLogTrack.Add(this);
                UnitId = Unit.Id;
            }
            else if (!skipKeys)
            {
                UnitId = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
              if (ChangeTracker.OriginalValues.ContainsKey("Unit") && ChangeTracker.OriginalValues["Unit"] == Unit)
              {
                  ChangeTracker.OriginalValues.Remove("Unit");
              }
              else
              {
                  ChangeTracker.RecordOriginalValue("Unit", previousValue);
              }
              if (Unit != null && !Unit.ChangeTracker.ChangeTrackingEnabled)
              {
                  Unit.StartTracking();
              }
            }
        }
        
        /// <summary>
        /// Same steps as FixupRasterLogSection, for the log name, its TRasterLogTracks collection
        /// and RasterLogNameId.
        /// </summary>
        private void FixupRasterLogName(RasterLogName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (previousValue != null)
            {
                previousValue.TRasterLogTracks.Remove(this);
            }
            
	
            if (RasterLogName != null)
            {
                RasterLogName.TRasterLogTracks.Add(this);
                RasterLogNameId = RasterLogName.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
              if (ChangeTracker.OriginalValues.ContainsKey("RasterLogName") && ChangeTracker.OriginalValues["RasterLogName"] == RasterLogName)
              {
                  ChangeTracker.OriginalValues.Remove("RasterLogName");
              }
              else
              {
                  ChangeTracker.RecordOriginalValue("RasterLogName", previousValue);
              }
              if (RasterLogName != null && !RasterLogName.ChangeTracker.ChangeTrackingEnabled)
              {
                  RasterLogName.StartTracking();
              }
            }
        }
        #endregion

        #region SetIdAndUpdateItsAssociationReferenceId
        /// <summary>
        /// Adds no behaviour of its own: it passes the Id to the base implementation.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion
        
        #region ADO.NET Bulk Insert

        /// <summary>
        /// Table name used by the SQL bulk-insert path. The Oracle path below uses the upper-case
        /// spelling.
        /// </summary>
        internal override string EntityQueryTableName
        {
            get { return "T_RasterLogTrack"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_RASTERLOGTRACK"; }
        }

        /// <summary>
        /// Shared by all instances; it maps property names to column names for bulk insert. Most
        /// names match, but UnitId maps to CurveUnitID, RasterLogNameId maps to LogNameID, and the
        /// Id-suffixed properties map to upper-case ID columns.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"UnitId", "CurveUnitID"},
            {"RasterLogNameId", "LogNameID"},
            {"RasterLogSectionId", "RasterLogSectionID"},
            {"Id", "ID"},
            {"LastModifyBy", "LastModifyBy"},
            {"LastModifyDate", "LastModifyDate"},
            {"CreateBy", "CreateBy"},
            {"CreateDate", "CreateDate"},
            {"Remarks", "Remarks"},
            {"TrackFooterBottom", "TrackFooterBottom"},
            {"TrackFooterTop", "TrackFooterTop"},
            {"TrackHeaderBottom", "TrackHeaderBottom"},
            {"TrackHeaderTop", "TrackHeaderTop"},
            {"TrackImageRight", "TrackImageRight"},
            {"TrackImageLeft", "TrackImageLeft"},
            {"TrackImageBottom", "TrackImageBottom"},
            {"TrackImageTop", "TrackImageTop"},
            {"CreateById", "CreateByID"},
            {"LastModifyById", "LastModifyByID"},
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        /// <summary>
        /// Each entity is narrowed with as, so an entity of another type becomes a null entry in
        /// the list that is turned into a data reader.
        /// </summary>
        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TRasterLogTrack).ToList().AsDataReader();
        }
        #endregion

        #region RemoveModifiedNavigationPropertyFromModifiedList
        /// <summary>
        /// Drops any recorded original values for the three navigations. After a refresh from the
        /// database, only scalar changes can still show as modified.
        /// </summary>
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("RasterLogSection"))
            {
                ChangeTracker.OriginalValues.Remove("RasterLogSection");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("Unit"))
            {
                ChangeTracker.OriginalValues.Remove("Unit");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("RasterLogName"))
            {
                ChangeTracker.OriginalValues.Remove("RasterLogName");
            }
        }
        #endregion

        #region UpdateEntitysFromDb

        /// <summary>
        /// Refreshes a batch of entities in place from the database. Nothing happens for a null or
        /// empty list or a null pocoContext.
        /// </summary>
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var Ids = entities.Select(e => e.Id).ToList();
            // AsNoTracking keeps the fetched POCOs out of the context, so they act only as a
            // source of values to copy. All Ids are fetched in one WhereIn query.
            var allEntities = pocoContext.TRasterLogTrackSet.AsNoTracking().WhereIn(e => e.Id, Ids);
            var allEntitiesDictionary = allEntities.ToDictionary(e => e.Id);
            var allEntityIds = allEntities.Select(e => e.Id).ToList();

            // The foreach casts each item to TRasterLogTrack, so a list holding another entity
            // type throws InvalidCastException. Duplicate entities are each refreshed from the
            // same row.
            foreach (TRasterLogTrack currentEntity in entities)
             {
                 // Entities with no matching row, such as ones not yet inserted, are left
                 // untouched.
                 if (IdDoesNotExistsInDatabase(allEntityIds, currentEntity))
                 {
                     continue;
                 }
                 var currentPoco = allEntitiesDictionary[currentEntity.Id];
                 // Tracking is stopped before the copy so that writing database values is not
                 // recorded as user changes. It is restarted only after the navigation entries are
                 // cleared.
                 currentEntity.StopTracking();
                 // The bitwise OR adds the BulkLoad flag and keeps any flags already set.
                 currentEntity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                 currentEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(currentPoco);
                 currentEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                 currentEntity.StartTracking();
             }
        }
        #endregion


        #region Validate Methods

        internal void ValidateEntity()
        {
        }
        #endregion

        #region IEntityWithAuditUserInfo
        /// <summary>
        /// Explicit interface implementation through which audit code outside the assembly can set
        /// the modifier Id. It still goes through the internal setter and its validator.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        #endregion
         
        /// <summary>
        /// These 19 constants match the 19 keys of _dBAttributeColumnPairs and the names passed to
        /// GetPropertyValue, so callers can refer to properties without literal strings.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string RasterLogSectionId = "RasterLogSectionId";
            public const string RasterLogNameId = "RasterLogNameId";
            public const string UnitId = "UnitId";
            public const string TrackImageTop = "TrackImageTop";
            public const string TrackImageBottom = "TrackImageBottom";
            public const string TrackImageLeft = "TrackImageLeft";
            public const string TrackImageRight = "TrackImageRight";
            public const string TrackHeaderTop = "TrackHeaderTop";
            public const string TrackHeaderBottom = "TrackHeaderBottom";
            public const string TrackFooterTop = "TrackFooterTop";
            public const string TrackFooterBottom = "TrackFooterBottom";
            public const string Remarks = "Remarks";
            public const string CreateBy = "CreateBy";
            public const string CreateDate = "CreateDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
        }
    }
}

/*
 * Wraps a raster log depth calibration record (the POCO held in PocoInstance) as a change-tracked
 * entity, and every property read and write goes through base-class helpers onto that record. Each
 * calibration belongs to one RasterLogSection. Assigning the navigation property updates the
 * section's collection, copies the section's Id into RasterLogSectionId and records the previous
 * value with the change tracker, while assigning a different RasterLogSectionId can drop a loaded
 * section that no longer matches. The natural key is the triple of section Id, depth registration
 * and vertical offset, which is also written out as a colon-separated string. Bulk-load members
 * map properties to table columns and refresh the unmodified values of a batch of entities from
 * the database.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    #region Enums

    #endregion

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(RasterLogSection))]
    [TableGuid("{90F661A0-F466-4806-BCB2-C630D1E1635F}")]
    [ObjectGuid("{90F661A0-F466-4806-BCB2-C630D1E1635F}")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class RasterLogDepthCalibration : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        #region Factory Methods
        /// <summary>
        /// Every property getter and setter dereferences this record, so each constructor assigns
        /// it before anything else touches the entity.
        /// </summary>
        internal global::GARRALIN.Kingdom.POCO.RasterLogDepthCalibration PocoInstance;

        /// <summary>
        /// The incoming queryable and expression are converted with "as", so they reach
        /// SelectedKingdomQueryable as null whenever TEntity is not RasterLogDepthCalibration.
        /// </summary>
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<RasterLogDepthCalibration, global::GARRALIN.Kingdom.POCO.RasterLogDepthCalibration, TResult>(kingdomQueryable as IKingdomQueryable<RasterLogDepthCalibration>, originalExpression as System.Linq.Expressions.Expression<Func<RasterLogDepthCalibration, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // This overload has no projection, so it passes a null expression to the same
            // constructor the overload above uses.
            System.Linq.Expressions.Expression<Func<RasterLogDepthCalibration, TEntity>> expression = null;
            return new SelectedKingdomQueryable<RasterLogDepthCalibration, global::GARRALIN.Kingdom.POCO.RasterLogDepthCalibration, TEntity>(kingdomQueryable as IKingdomQueryable<RasterLogDepthCalibration>, expression, currentAuthorId);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Shared by both public constructors: a brand-new record is registered in the Added state
        /// with the Create option.
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new global::GARRALIN.Kingdom.POCO.RasterLogDepthCalibration();
            this.BaseInitialize(this.PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public RasterLogDepthCalibration()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, so it starts Unchanged with no CRUD option, unlike
        /// the public constructors.
        /// </summary>
        internal RasterLogDepthCalibration(global::GARRALIN.Kingdom.POCO.RasterLogDepthCalibration poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public RasterLogDepthCalibration(CRUDOption option)
        {
            this.InitializeNewEntity();

            // Replaces the Create option that InitializeNewEntity just set.
            this.EntityCRUDOption = option;

            //Setting not null properties to invalid member.
            this.PocoInstance.DepthRegistration = double.NaN;
            // Records an entity error against DepthRegistration, so an entity built this way
            // reports the required value as missing. The NaN itself would pass
            // OnDepthRegistrationChanging, because NaN < 0 is false.
            this.AddEntityError("DepthRegistration", new System.ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.NotNullablePropertyIsSetToNull, "DepthRegistration")));
        }
        #endregion

        #region POCO Wrapper
        /// <summary>
        /// Gives the base class access to the wrapped record without exposing the concrete POCO
        /// type.
        /// </summary>
        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter first clears _dbCompositeKeysString, because this value is part of the
        /// composite key string. Its last callback, ResetRasterLogSection, keeps the navigation
        /// property consistent with the new Id.
        /// </summary>
        [DataMember]
        public int RasterLogSectionId { get { return base.GetPropertyValue("RasterLogSectionId", this.PocoInstance.RasterLogSectionId); } set { this._dbCompositeKeysString = null; ValidateIntReferenceIdProperty("RasterLogSectionId", this.RasterLogSectionId, value, this.PocoInstance.RasterLogSectionId, SetPocoRasterLogSectionId, newValue => { }, () => { }, newValue => this.ResetRasterLogSection(newValue)); } }
        private void SetPocoRasterLogSectionId(int newValue)
        {
            this.PocoInstance.RasterLogSectionId = newValue;
        }
        /// <summary>
        /// When RasterLogSectionId is set, try to unset RasterLogSection because it maybe invalid.
        /// </summary>
        private void ResetRasterLogSection(int newValue)
        {
            // Nothing is cleared while the entity is being deserialized.
            if (this.IsDeserializing) { return; }

            // Acts only when a section is loaded and its Id differs from the new value. A loaded
            // section that has not been saved (Id 0 or less) is kept unless the new value passes
            // IsNotNull.
            if (this.RasterLogSection != null && this.RasterLogSection.Id != newValue)
            {
                if (this.RasterLogSection.Id > 0 || newValue.IsNotNull())
                {
                    this.RasterLogSection = null;
                }
            }
        }

        /// <summary>
        /// Clears the cached composite key string because depth is part of the key. Negative values
        /// are rejected through OnDepthRegistrationChanging.
        /// </summary>
        [DataMember]
        public double DepthRegistration { get { return base.GetPropertyValue("DepthRegistration", this.PocoInstance.DepthRegistration); } set { this._dbCompositeKeysString = null; ValidateDoubleProperty("DepthRegistration", this.DepthRegistration, value, this.PocoInstance.DepthRegistration, SetPocoDepthRegistration, newValue => OnDepthRegistrationChanging(newValue), () => { }); } }
        private void SetPocoDepthRegistration(double newValue)
        {
            this.PocoInstance.DepthRegistration = newValue;
        }
        private void OnDepthRegistrationChanging(double value)
        {
            // Zero is allowed. NaN also passes, since any comparison with NaN is false.
            if (value < 0d)
            {
                throw new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNegative, "Depth registration"));
            }
        }

        /// <summary>
        /// Same pattern as DepthRegistration: the composite key cache is cleared and negative
        /// offsets are refused by OnVerticalOffsetChanging.
        /// </summary>
        [DataMember]
        public int VerticalOffset { get { return base.GetPropertyValue("VerticalOffset", this.PocoInstance.VerticalOffset); } set { this._dbCompositeKeysString = null; ValidateIntNonReferenceIdProperty("VerticalOffset", this.VerticalOffset, value, this.PocoInstance.VerticalOffset, SetPocoVerticalOffset, newValue => OnVerticalOffsetChanging(newValue), () => { }); } }
        private void SetPocoVerticalOffset(int newValue)
        {
            this.PocoInstance.VerticalOffset = newValue;
        }
        private void OnVerticalOffsetChanging(int value)
        {
            // Zero is accepted; only values below zero throw InvalidDataException.
            if (value < 0)
            {
                throw new System.IO.InvalidDataException(string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNegative, "Vertical offset"));
            }
        }

        /// Note that the setter of this property is marked as internal, it is
        /// up to the object context to set the created by ID after a new object
        /// is accepted for insert.
        [DataMember]
        public int? CreateById { get { return base.GetNullableIdValue("CreateById", PocoInstance.CreateById); } internal set { ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { }); } }
        /// <summary>
        /// The audit setters write straight to the record and, unlike the key properties, do not
        /// clear _dbCompositeKeysString, because audit fields are not in the composite key.
        /// </summary>
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        /// Note that the setter of this property is marked as internal, it is
        /// up to the object context to set the created by ID after a new object
        /// is accepted for insert.
        [DataMember]
        public DateTime? CreateDate { get { return base.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate); } internal set { ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { }); } }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        /// Note that the setter of this property is marked as internal, it is
        /// up to the object context to set the created by ID after a new object
        /// is accepted for insert.
        [DataMember]
        public int? LastModifyById { get { return base.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); } internal set { ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { }); } }
        /// <summary>
        /// Besides the object context, this is also reached through the explicit
        /// IEntityWithAuditUserInfo.SetLastModifyById implementation at the end of the class.
        /// </summary>
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        /// Note that the setter of this property is marked as internal, it is
        /// up to the object context to set the created by ID after a new object
        /// is accepted for insert.
        [DataMember]
        public DateTime? LastModifyDate { get { return base.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate); } internal set { ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { }); } }
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion

        #region Navigation Properties
        [DataMember]
        public RasterLogSection RasterLogSection
        {
            get
            {
                // The wrapper is created lazily and cached. Once the field is set, the getter
                // returns it without consulting the record's section again.
                if (this._rasterLogSection == null && this.PocoInstance.RasterLogSection != null)
                {
                    this._rasterLogSection = this.PocoInstance.RasterLogSection.GetOrCreateEntity<RasterLogSection>();
                }

                return this._rasterLogSection;
            }
            set
            {
                // Assigning null always enters the body, even when already null, so clearing
                // repeats the fixup and change notification. The getter call here may first
                // populate _rasterLogSection from the record.
                if (this.RasterLogSection != value || value == null)
                {
                    // Read from the field after the comparison, so a section loaded lazily by the
                    // getter above is still treated as the previous value.
                    RasterLogSection previousValue = this._rasterLogSection;
                    this._rasterLogSection = value;
                    // Keeps the POCO graph pointing at the same section as the entity graph.
                    this.PocoInstance.RasterLogSection = value == null ? null : value.PocoInstance;
                    // Must run after both assignments, because FixupRasterLogSection reads the new
                    // value through the getter.
                    this.FixupRasterLogSection(previousValue);
                    this.OnNavigationPropertyChanged("RasterLogSection");
                }
            }
        }
        private RasterLogSection _rasterLogSection;

        #endregion


        #region Factory Methods

        /// <summary>
        /// Create a Collection of RasterLogDepthCalibration instances from a list of IDs.
        /// Note that all instances are "stubs" meaning they have only ID property set and
        /// other property values are set to default. This is used when query the Kingdom projects
        /// table, where only foreign key values are needed instead of actual entities.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // A null list yields an empty collection. Duplicate Ids produce separate stub
            // entities.
            if (ids == null) return new Collection<CallemexEntity>();

            Collection<CallemexEntity> entities = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                entities.Add(RasterLogDepthCalibration.CreateEntityAsDeleted(id));
            }
            return entities;
        }

        /// <summary>
        /// Create a RasterLogDepthCalibration instance from id.
        /// Note that the instance is a "stub" meaning it has only Id property set 
        /// and other property values are set to default. This is used when query the Kingdom projects
        /// table, where only foreign key values are needed instead of actual entities.
        /// </summary>
        internal static RasterLogDepthCalibration CreateEntityAsDeleted(int id)
        {
            // The default constructor registers the stub as Added; MarkAsDeleted then moves it to
            // the deleted state before it is returned.
            var entity = new RasterLogDepthCalibration() { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        #region Navigation WP

        public override string EntitySetName
        {
            get { return "RasterLogDepthCalibrationSet"; }
        }

        /// <summary>
        /// Builds a new list on every call, holding the section only when one is set. Reading the
        /// property may lazily create the section wrapper.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new System.Collections.Generic.List<Data.Objects.ICallemexEntity>();

                if (this.RasterLogSection.IsNotNull()) { list.Add(this.RasterLogSection); }

                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Only an entity that is currently valid reports. The handler receives a
            // ConstraintException naming the parent's type and this type. No children are visited,
            // as this entity has no collection navigation.
            if (this.IsEntityValid == true)
            {
                string error = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(error));
            }
        }

        protected override void ClearNavigationProperties()
        {
            // Goes through the setter, so the fixup removes this entity from the old section's
            // collection and records the change.
            this.RasterLogSection = null;
        }


        /// <summary>
        /// All fixup code for each navigation property
        /// </summary>

        private void FixupRasterLogSection(RasterLogSection previousValue)
        {
            // During deserialization the collections and Id are restored directly, so no fixup
            // runs.
            if (this.IsDeserializing) { return; }

            // Detaching from the old section happens before attaching to the new one.
            if (previousValue != null) { previousValue.RasterLogDepthCalibrations.Remove(this); }

            if (this.RasterLogSection != null)
            {
                this.RasterLogSection.RasterLogDepthCalibrations.Add(this);
                // Setting the Id triggers ResetRasterLogSection, but the Ids now match, so the
                // section just assigned is kept.
                this.RasterLogSectionId = this.RasterLogSection.Id;

            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                // If the value returns to the recorded original, the change is undone and the
                // entry is dropped. Example: assign section A to B records A; assigning back to A
                // finds the original A equal to the current value and removes the entry.
                if (this.ChangeTracker.OriginalValues.ContainsKey("RasterLogSection")
                    && (this.ChangeTracker.OriginalValues["RasterLogSection"] == this.RasterLogSection))
                {
                    this.ChangeTracker.OriginalValues.Remove("RasterLogSection");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("RasterLogSection", previousValue);
                }
                // A newly attached section that is not yet tracking is started, so both sides of
                // the link are tracked.
                if (this.RasterLogSection != null && !this.RasterLogSection.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.RasterLogSection.StartTracking();
                }
            }
        }
        #endregion

        #region Computed Properties
        #region Methods for GetBy, GetByOrCreate, and IsDependentChildNaturalIdValid

        internal override bool IsNaturalKeyModified()
        {
            // True when any of the three key properties has an original value recorded, meaning it
            // changed while tracking was on.
            return this.ChangeTracker.OriginalValues.Any(e => RasterLogDepthCalibration.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            // The error text is reset on every call. Only RasterLogSectionId is checked here,
            // through ValidateNaturalKey.
            naturalKeyError = "";

            if (!this.ValidateNaturalKey("RasterLogDepthCalibration.RasterLogSectionId", this.RasterLogSectionId))
                return false;


            return true;
        }

        /// <summary>
        /// Maps each natural-key property to whether it is required; all three are marked required.
        /// </summary>
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {
            {"RasterLogSectionId", true},
            {"DepthRegistration", true},
            {"VerticalOffset", true},
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            // Names outside the key throw rather than return false; for example, "CreateDate"
            // throws InvalidOperationException.
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        /// <summary>
        /// Fields appear in key order, separated by colons, with no leading colon because the first
        /// separator is empty. Example: section 12, depth 1500.456 and offset 3 give
        /// "12:1500.46:3", since "0.##" rounds to at most two decimals. A field that fails
        /// IsNotNull is left empty but keeps its colon, so positions stay fixed.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string separator = "";

            builder.Append(separator);
            if (this.RasterLogSectionId.IsNotNull())
                builder.Append(this.RasterLogSectionId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            separator = ":";

            builder.Append(separator);
            if (this.DepthRegistration.IsNotNull())
                builder.Append(this.DepthRegistration.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            separator = ":";

            builder.Append(separator);
            if (this.VerticalOffset.IsNotNull())
                builder.Append(this.VerticalOffset.ToString(System.Globalization.CultureInfo.InvariantCulture));
            separator = ":";


            return builder.ToString();
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                // A new collection is returned on every call, in the same order
                // GetCompositekeysString uses.
                return new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string>() {
                    "RasterLogSectionId",
                    "DepthRegistration",
                    "VerticalOffset"        });
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            // Only delegates; this entity has no association reference Ids of its own to update.
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion

        #region Methods for PET Datastore Bulk Load
        internal override string EntityQueryTableName
        {
            // Table name used for the SQL Server path of the bulk load; the Oracle name follows
            // below.
            get { return "T_RasterLogDepthCal"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_RASTERLOGDEPTHCAL"; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        /// <summary>
        /// Maps entity property names to column names. Most are identical; the Id columns differ
        /// only in casing, such as "RasterLogSectionID".
        /// </summary>
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            {"VerticalOffset", "VerticalOffset"},
            {"RasterLogSectionId", "RasterLogSectionID"},
            {"Id", "ID"},
            {"DepthRegistration", "DepthRegistration"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
        };

        internal override global::System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            // Each element is converted with "as", so an entity of another type becomes a null row
            // source.
            return entities.Select(e => e as RasterLogDepthCalibration).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            // Dropping the navigation's original value keeps a refreshed entity from still
            // appearing to have a changed section.
            if (this.ChangeTracker.OriginalValues.ContainsKey("RasterLogSection"))
                this.ChangeTracker.OriginalValues.Remove("RasterLogSection");
        }

        internal override void UpdateEntitysFromDb(Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // Returns at once for a null or empty list, or when no POCO context is given.
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            List<int> modifiedIds = entities.Select(e => e.Id).ToList();

            // Loads all requested rows in one untracked query. The query is enumerated twice
            // below, once for the dictionary and once for the Id list.
            var query = pocoContext.RasterLogDepthCalibrationSet.AsNoTracking().WhereIn(e => e.Id, modifiedIds);//for performance

            Dictionary<int, GARRALIN.Kingdom.POCO.RasterLogDepthCalibration> dbModifiedDictionary =
                query.ToDictionary(e => e.Id);
            List<int> existedIdsInDatabase = query.Select(e => e.Id).ToList();

            // Cast throws InvalidCastException if the list holds any other entity type.
            foreach (var element in entities.Cast<RasterLogDepthCalibration>())
            {
                // Entities whose Id is not in the database are left untouched.
                if (IdDoesNotExistsInDatabase(existedIdsInDatabase, element))
                    continue;
                var kingdomPocoInstance = dbModifiedDictionary[element.Id];

                // Tracking is stopped so that copying database values is not recorded as user
                // changes. It is restarted once the BulkLoad flag is set, the unmodified values
                // (except Id) are copied, and the navigation's original value is cleared.
                element.StopTracking();
                element.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(element, kingdomPocoInstance);
                element.RemoveModifiedNavigationPropertyFromModifiedList();
                element.StartTracking();
            }

        }


        #endregion
        #endregion

        #region Property Validation

        /// <summary>
        /// Applies the same non-negative checks to the current values and throws
        /// InvalidDataException on the first one that fails. NaN passes both checks.
        /// </summary>
        internal void ValidateEntity()
        {
            OnDepthRegistrationChanging(this.DepthRegistration);
            OnVerticalOffsetChanging(this.VerticalOffset);
        }
        #endregion

        public static class PropertyName
        {
            /// <summary>
            /// IsNaturalKeyModified reads this list to decide whether a key change was recorded.
            /// </summary>
            public static Collection<String> NaturalKeyPropertyNames = new Collection<string>(new List<string>()
            {
                "RasterLogSectionId",
                "DepthRegistration",
                "VerticalOffset",
                });
            public const string Id = "Id";
            public const String RasterLogSectionId = "RasterLogSectionId";
            public const String DepthRegistration = "DepthRegistration";
            public const String VerticalOffset = "VerticalOffset";
            public const String CreateById = "CreateById";
            public const String CreateDate = "CreateDate";
            public const String LastModifyById = "LastModifyById";
            public const String LastModifyDate = "LastModifyDate";
        }

        #region IEntityWithAuditUserInfo implementation
        /// <summary>
        /// Goes through the internal setter, so the value passes the same validation as any other
        /// assignment.
        /// </summary>
        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion

    }

    #endregion
}

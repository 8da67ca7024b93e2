using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.ObjectModel;
using Callemex.Data;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities.UtilityFunctions;
using System.Data.Entity;

namespace Callemex.Entities
{
    /// <summary>
    /// An Entity Framework entity that represents a(n) BoreholeLandingFootage.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [TableGuid("{70A0003B-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0003B-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class BoreholeLandingFootage : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        /// <summary>
        /// Defines the property names
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Id property name
            /// </summary>
            public const string Id = "Id";

            /// <summary>
            /// WellLocationId property name
            /// </summary>
            public const string WellLocationId = "WellLocationId";

            /// <summary>
            /// BoreholeId property name
            /// </summary>
            public const string BoreholeId = "BoreholeId";

            /// <summary>
            /// NorthSouthFootage_ property name
            /// </summary>
            public const string NorthSouthFootage_ = "NorthSouthFootage_";

            /// <summary>
            /// NorthSouthDirection_ property name
            /// </summary>
            public const string NorthSouthDirection_ = "NorthSouthDirection_";

            /// <summary>
            /// EastWestFootage_ property name
            /// </summary>
            public const string EastWestFootage_ = "EastWestFootage_";

            /// <summary>
            /// EastWestDirection_ property name
            /// </summary>
            public const string EastWestDirection_ = "EastWestDirection_";

            /// <summary>
            /// FootageReference_ property name
            /// </summary>
            public const string FootageReference_ = "FootageReference_";

            /// <summary>
            /// CreateDate property name
            /// </summary>
            public const string CreateDate = "CreateDate";

            /// <summary>
            /// CreateBy property name
            /// </summary>
            public const string CreateBy = "CreateBy";

            /// <summary>
            /// LastModifyDate property name
            /// </summary>
            public const string LastModifyDate = "LastModifyDate";

            /// <summary>
            /// LastModifyBy property name
            /// </summary>
            public const string LastModifyBy = "LastModifyBy";

            /// <summary>
            /// CreateById property name
            /// </summary>
            public const string CreateById = "CreateById";

            /// <summary>
            /// LastModifyById property name
            /// </summary>
            public const string LastModifyById = "LastModifyById";

            /// <summary>
            /// FootageType_ property name
            /// </summary>
            public const string FootageType_ = "FootageType_";

            /// <summary>
            /// SectionCornerReference_ property name
            /// </summary>
            public const string SectionCornerReference_ = "SectionCornerReference_";

            /// <summary>
            /// QuarterCallReference_ property name
            /// </summary>
            public const string QuarterCallReference_ = "QuarterCallReference_";

            /// <summary>
            /// LineDirection_ property name
            /// </summary>
            public const string LineDirection_ = "LineDirection_";


            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new string[] { "BoreholeId" }));

        }

        internal BoreholeLandingCallFootage _callFootage = null;

        internal BoreholeLandingSectionLineFootage _lineFootage = null;

        internal BoreholeLandingSectionCornerFootage _cornerFootage = null;

        internal GARRALIN.Kingdom.POCO.BoreholeLandingFootage PocoInstance;

        private Borehole _borehole;

        public BoreholeLandingFootage(BoreholeLandingCallFootage callFootage)
        : this()
        {
            CallFootage = callFootage;
        }

        public BoreholeLandingFootage(BoreholeLandingSectionLineFootage lineFootage)
        : this()
        {
            LineFootage = lineFootage;
        }

        public BoreholeLandingFootage(BoreholeLandingSectionCornerFootage cornerFootage)
        : this()
        {
            CornerFootage = cornerFootage;
        }

        public BoreholeLandingCallFootage CallFootage
        {
            get
            {
                return _callFootage;
            }
            set
            {
                _callFootage = value;
                SetCallFootage(_callFootage);
            }
        }

        public BoreholeLandingSectionLineFootage LineFootage
        {
            get
            {
                return _lineFootage;
            }
            set
            {
                _lineFootage = value;
                SetLineFootage(_lineFootage);
            }
        }

        public BoreholeLandingSectionCornerFootage CornerFootage
        {
            get
            {
                return _cornerFootage;
            }
            set
            {
                _cornerFootage = value;
                SetCornerFootage(_cornerFootage);
            }
        }

        public static implicit operator BoreholeLandingCallFootage(BoreholeLandingFootage d)
        {
            return d.CallFootage;
        }

        public static implicit operator BoreholeLandingSectionLineFootage(BoreholeLandingFootage d)
        {
            return d.LineFootage;
        }

        public static implicit operator BoreholeLandingSectionCornerFootage(BoreholeLandingFootage d)
        {
            return d.CornerFootage;
        }
        /// <summary>
        /// Returns whether the surface location of the parent Well is locked against changes
        /// </summary>
        private bool ShouldThrowException
        {
            get
            {
                return (Borehole.IsNotNull() && Borehole.Well.IsNotNull() && Borehole.Well.SurfaceLocationLock
                            && Borehole.Well.ChangeTracker.State != ObjectState.Added
                            && !Borehole.Well.IsMerging);
            }
        }

        internal void SetLineFootage(BoreholeLandingSectionLineFootage lineFootage)
        {
            if (lineFootage != null)
            {
                _callFootage = null;
                _cornerFootage = null;
                // Set value that determines type of discriminated union
                FootageType_ = (int)FootageSecondDim.SectionLineFootageProperties;

                NorthSouthFootage_ = lineFootage.NorthSouthFootage;
                NorthSouthDirection_ = lineFootage.NorthSouthDirection;
                EastWestFootage_ = lineFootage.EastWestFootage;
                EastWestDirection_ = lineFootage.EastWestDirection;
                FootageReference_ = lineFootage.FootageReference;
            }
        }

        internal void SetCornerFootage(BoreholeLandingSectionCornerFootage cornerFootage)
        {
            if (cornerFootage != null)
            {
                _callFootage = null;
                _lineFootage = null;
                // Set value that determines type of discriminated union
                FootageType_ = (int)FootageSecondDim.SectionCornerFootageProperties;

                NorthSouthFootage_ = cornerFootage.NorthSouthFootage;
                EastWestFootage_ = cornerFootage.EastWestFootage;
                LineDirection_ = cornerFootage.LineDirection;
                SectionCornerReference_ = cornerFootage.SectionCornerReference;
            }
        }

        internal void SetCallFootage(BoreholeLandingCallFootage callFootage)
        {
            if (callFootage != null)
            {
                _lineFootage = null;
                _cornerFootage = null;
                // Set value that determines type of discriminated union
                FootageType_ = (int)FootageSecondDim.CallFootageProperties;

                QuarterCallReference_ = callFootage.QuarterCallReference;
            }
        }

        internal void CopyBoreholeLocation(BoreholeLandingFootage boreholeLandingFootageFromDb)
        {
            if (!ChangeTracker.OriginalValues.ContainsKey("WellLocationId"))
                WellLocationId = boreholeLandingFootageFromDb.WellLocationId;
            if (!ChangeTracker.OriginalValues.ContainsKey("BoreholeId"))
                BoreholeId = boreholeLandingFootageFromDb.BoreholeId;
            if (!ChangeTracker.OriginalValues.ContainsKey("NorthSouthFootage_"))
                NorthSouthFootage_ = boreholeLandingFootageFromDb.NorthSouthFootage_;
            if (!ChangeTracker.OriginalValues.ContainsKey("NorthSouthDirection_"))
                NorthSouthDirection_ = boreholeLandingFootageFromDb.NorthSouthDirection_;
            if (!ChangeTracker.OriginalValues.ContainsKey("EastWestFootage_"))
                EastWestFootage_ = boreholeLandingFootageFromDb.EastWestFootage_;
            if (!ChangeTracker.OriginalValues.ContainsKey("EastWestDirection_"))
                EastWestDirection_ = boreholeLandingFootageFromDb.EastWestDirection_;
            if (!ChangeTracker.OriginalValues.ContainsKey("FootageReference_"))
                FootageReference_ = boreholeLandingFootageFromDb.FootageReference_;
            if (!ChangeTracker.OriginalValues.ContainsKey("FootageType_"))
                FootageType_ = boreholeLandingFootageFromDb.FootageType_;
            if (!ChangeTracker.OriginalValues.ContainsKey("SectionCornerReference_"))
                SectionCornerReference_ = boreholeLandingFootageFromDb.SectionCornerReference_;
            if (!ChangeTracker.OriginalValues.ContainsKey("QuarterCallReference_"))
                QuarterCallReference_ = boreholeLandingFootageFromDb.QuarterCallReference_;
            if (!ChangeTracker.OriginalValues.ContainsKey("LineDirection_"))
                LineDirection_ = boreholeLandingFootageFromDb.LineDirection_;
        }

        /// <summary>
        /// Returns a selected queryable over this entity type
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable,
            Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            IKingdomQueryable<BoreholeLandingFootage> typedQueryable = kingdomQueryable as IKingdomQueryable<BoreholeLandingFootage>;
            Expression<Func<BoreholeLandingFootage, TResult>> typedExpression = originalExpression as Expression<Func<BoreholeLandingFootage, TResult>>;

            return new SelectedKingdomQueryable<BoreholeLandingFootage, GARRALIN.Kingdom.POCO.BoreholeLandingFootage, TResult>(typedQueryable, typedExpression, currentAuthorId);
        }

        /// <summary>
        /// Returns a selected queryable over this entity type
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            IKingdomQueryable<BoreholeLandingFootage> typedQueryable = kingdomQueryable as IKingdomQueryable<BoreholeLandingFootage>;
            Expression<Func<BoreholeLandingFootage, TEntity>> typedExpression = null;

            return new SelectedKingdomQueryable<BoreholeLandingFootage, GARRALIN.Kingdom.POCO.BoreholeLandingFootage, TEntity>(typedQueryable, typedExpression, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeLandingFootage();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new BoreholeLandingFootage object.
        /// </summary>
        public BoreholeLandingFootage()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new BoreholeLandingFootage object.
        /// </summary>
        internal BoreholeLandingFootage(GARRALIN.Kingdom.POCO.BoreholeLandingFootage poco)
        {
            PocoInstance = poco;

            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Initializes a new BoreholeLandingFootage object.
        /// </summary>
        public BoreholeLandingFootage(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        #region General Properties

        [DataMember]
        internal int? WellLocationId
        {
            get
            {
                return GetNullableIdValue(PropertyName.WellLocationId, PocoInstance.WellLocationId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                    propertyName: PropertyName.WellLocationId,
                    originalValue: WellLocationId,
                    newValue: value,
                    pocoValue: PocoInstance.WellLocationId,
                    setPocoValue: SetPocoWellLocationId,
                    onChanging: newValue => { OnWellLocationIdChanging(newValue); },
                    onChanged: () => { }
                );
            }
        }

        private void OnWellLocationIdChanging(int? value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoWellLocationId(int? newValue)
        {
            PocoInstance.WellLocationId = newValue;
        }

        /// <summary>
        /// Value of BoreholeId property
        /// </summary>
        [DataMember]
        [DisplayName("Borehole ID")]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set
            {
                _dbCompositeKeysString = null;

                ValidateIntReferenceIdProperty(
                    propertyName: PropertyName.BoreholeId,
                    originalValue: BoreholeId,
                    newValue: value,
                    pocoValue: PocoInstance.BoreholeId,
                    setPocoValue: SetPocoBoreholeId,
                    onChanging: newValue => { OnBoreholeIdChanging(newValue); },
                    onChanged: () => { },
                    resetReference: newValue => { ResetBorehole(newValue); }
                );
            }
        }

        private void OnBoreholeIdChanging(int value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (Borehole != null && Borehole.Id != newValue)
            {
                if (Borehole.Id > 0 || newValue.IsNull() == false)
                {
                    Borehole = null;
                }
            }
        }

        [DataMember]
        [DisplayName("North South Footage")]
        internal double? NorthSouthFootage_
        {
            get
            {
                return GetPropertyValue(PropertyName.NorthSouthFootage_, PocoInstance.NorthSouthFootage_);
            }
            set
            {
                ValidateNullableDoubleProperty(
                    isWellEntity: false,
                    propertyName: PropertyName.NorthSouthFootage_,
                    originalValue: NorthSouthFootage_,
                    newValue: value,
                    pocoValue: PocoInstance.NorthSouthFootage_,
                    setPocoValue: SetPocoNorthSouthFootage_,
                    onChanging: newValue => { OnNorthSouthFootage_Changing(newValue); },
                    onChanged: () => { }
                );
            }
        }

        private void OnNorthSouthFootage_Changing(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "North south footage");
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoNorthSouthFootage_(double? newValue)
        {
            PocoInstance.NorthSouthFootage_ = newValue;
        }

        [DataMember]
        [DisplayName("North south direction")]
        internal string NorthSouthDirection_
        {
            get
            {
                return GetPropertyValue(PropertyName.NorthSouthDirection_, PocoInstance.NorthSouthDirection_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.NorthSouthDirection_,
                    originalValue: NorthSouthDirection_,
                    newValue: value,
                    pocoValue: PocoInstance.NorthSouthDirection_,
                    allowNullOrWhiteSpace: false,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoNorthSouthDirection_,
                    onChanging: newValue => { OnNorthSouthDirection_Changing(newValue); },
                    onChanged: () => { }
                );
            }
        }

        private void OnNorthSouthDirection_Changing(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoNorthSouthDirection_(string newValue)
        {
            PocoInstance.NorthSouthDirection_ = newValue;
        }

        [DataMember]
        [DisplayName("East West footage")]
        internal double? EastWestFootage_
        {
            get
            {
                return GetPropertyValue(PropertyName.EastWestFootage_, PocoInstance.EastWestFootage_);
            }
            set
            {
                ValidateNullableDoubleProperty(
                    isWellEntity: false,
                    propertyName: PropertyName.EastWestFootage_,
                    originalValue: EastWestFootage_,
                    newValue: value,
                    pocoValue: PocoInstance.EastWestFootage_,
                    setPocoValue: SetPocoEastWestFootage_,
                    onChanging: newValue => { OnEastWestFootage_Changing(newValue); },
                    onChanged: () => { }
                );
            }
        }

        private void OnEastWestFootage_Changing(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "East west footage");
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoEastWestFootage_(double? newValue)
        {
            PocoInstance.EastWestFootage_ = newValue;
        }

        [DataMember]
        [DisplayName("East west direction")]
        internal string EastWestDirection_
        {
            get
            {
                return GetPropertyValue(PropertyName.EastWestDirection_, PocoInstance.EastWestDirection_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.EastWestDirection_,
                    originalValue: EastWestDirection_,
                    newValue: value,
                    pocoValue: PocoInstance.EastWestDirection_,
                    allowNullOrWhiteSpace: false,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoEastWestDirection_,
                    onChanging: newValue => { },
                    onChanged: () => { }
                );
            }
        }

        private void SetPocoEastWestDirection_(string newValue)
        {
            PocoInstance.EastWestDirection_ = newValue;
        }

        [DataMember]
        [DisplayName("Footage reference")]
        internal string FootageReference_
        {
            get
            {
                return GetPropertyValue(PropertyName.FootageReference_, PocoInstance.FootageReference_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.FootageReference_,
                    originalValue: FootageReference_,
                    newValue: value,
                    pocoValue: PocoInstance.FootageReference_,
                    allowNullOrWhiteSpace: false,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoFootageReference_,
                    onChanging: newValue => { OnFootageReference_Changing(newValue); },
                    onChanged: () => { }
                );
            }
        }

        private void OnFootageReference_Changing(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoFootageReference_(string newValue)
        {
            PocoInstance.FootageReference_ = newValue;
        }

        /// <summary>
        /// Value of CreateDate property
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    propertyName: PropertyName.CreateDate,
                    originalValue: CreateDate,
                    newValue: value,
                    pocoValue: PocoInstance.CreateDate,
                    setPocoValue: SetPocoCreateDate,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// Value of CreateBy property
        /// </summary>
        [DataMember]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateBy, PocoInstance.CreateBy);
            }
            internal set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.CreateBy,
                    originalValue: CreateBy,
                    newValue: value,
                    pocoValue: PocoInstance.CreateBy,
                    allowNullOrWhiteSpace: false,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoCreateBy,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }
        }

        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        /// <summary>
        /// Value of LastModifyDate property
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    propertyName: PropertyName.LastModifyDate,
                    originalValue: LastModifyDate,
                    newValue: value,
                    pocoValue: PocoInstance.LastModifyDate,
                    setPocoValue: SetPocoLastModifyDate,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        /// <summary>
        /// Value of LastModifyBy property
        /// </summary>
        [DataMember]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyBy, PocoInstance.LastModifyBy);
            }
            internal set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.LastModifyBy,
                    originalValue: LastModifyBy,
                    newValue: value,
                    pocoValue: PocoInstance.LastModifyBy,
                    allowNullOrWhiteSpace: false,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoLastModifyBy,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }

        /// <summary>
        /// Value of CreateById property
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    propertyName: PropertyName.CreateById,
                    originalValue: CreateById,
                    newValue: value,
                    pocoValue: PocoInstance.CreateById,
                    setPocoValue: SetPocoCreateById,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }    
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// Value of LastModifyById property
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    propertyName: PropertyName.LastModifyById,
                    originalValue: LastModifyById,
                    newValue: value,
                    pocoValue: PocoInstance.LastModifyById,
                    setPocoValue: SetPocoLastModifyById,
                    onChanging: newValue => { },
                    onChanged: () => { }
               );
            }    
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region Discriminator Properties

        [DataMember]
        internal int? FootageType_
        {
            get
            {
                return GetPropertyValue(PropertyName.FootageType_, PocoInstance.FootageType_);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                    propertyName: PropertyName.FootageType_,
                    originalValue: FootageType_,
                    newValue: value,
                    pocoValue: PocoInstance.FootageType_,
                    setPocoValue: SetPocoFootageType_,
                    onChanging: newValue => { OnFootageType_Changing(newValue); },
                    onChanged: () => { }
               );
            }
        }

        private void OnFootageType_Changing(int? value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoFootageType_(int? newValue)
        {
            PocoInstance.FootageType_ = newValue;
        }

        [DataMember]
        internal string SectionCornerReference_
        {
            get
            {
                return GetPropertyValue(PropertyName.SectionCornerReference_, PocoInstance.SectionCornerReference_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.SectionCornerReference_,
                    originalValue: SectionCornerReference_,
                    newValue: value,
                    pocoValue: PocoInstance.SectionCornerReference_,
                    allowNullOrWhiteSpace: false,
                    maxLength: -1,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoSectionCornerReference_,
                    onChanging: newValue => { OnSectionCornerReference_Changing(newValue); },
                    onChanged: () => { }
               );
            }
        }

        private void OnSectionCornerReference_Changing(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoSectionCornerReference_(string newValue)
        {
            PocoInstance.SectionCornerReference_ = newValue;
        }

        [DataMember]
        internal string QuarterCallReference_
        {
            get
            {
                return GetPropertyValue(PropertyName.QuarterCallReference_, PocoInstance.QuarterCallReference_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.QuarterCallReference_,
                    originalValue: QuarterCallReference_,
                    newValue: value,
                    pocoValue: PocoInstance.QuarterCallReference_,
                    allowNullOrWhiteSpace: false,
                    maxLength: -1,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoQuarterCallReference_,
                    onChanging: newValue => { OnQuarterCallReference_Changing(newValue); },
                    onChanged: () => { }
               );
            }
        }

        private void OnQuarterCallReference_Changing(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoQuarterCallReference_(string newValue)
        {
            PocoInstance.QuarterCallReference_ = newValue;
        }

        [DataMember]
        internal string LineDirection_
        {
            get
            {
                return GetPropertyValue(PropertyName.LineDirection_, PocoInstance.LineDirection_);
            }
            set
            {
                ValidateStringProperty(
                    propertyName: PropertyName.LineDirection_,
                    originalValue: LineDirection_,
                    newValue: value,
                    pocoValue: PocoInstance.LineDirection_,
                    allowNullOrWhiteSpace: false,
                    maxLength: -1,
                    isSharedOrAuthoredName: false,
                    setPocoValue: SetPocoLineDirection_,
                    onChanging: newValue => { OnLineDirection_Changing(newValue); },
                    onChanged: () => { }
               );
            }
        }

        private void OnLineDirection_Changing(string value)
        {
            if (ShouldThrowException)
            {
                throw new InvalidOperationException(Properties.Resources.WellSurfaceLocationLocked);
            }
        }

        private void SetPocoLineDirection_(string newValue)
        {
            PocoInstance.LineDirection_ = newValue;
        }

        #endregion // Discriminator Properties


		#endregion // General Properties

        #region Navigation Properties

        /// <summary>
        /// Gets or sets the related Borehole.
        /// (Foreign Key property is BoreholeId)
        /// </summary>
        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return _borehole;
            }
            set
            {
                if (Borehole != value || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        #endregion // Navigation Properties

        #region static methods
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            Collection<CallemexEntity> result = new Collection<CallemexEntity>();
            foreach (var i in ids)
            {
                result.Add(CreateEntityAsDeleted(i));
            }

            return result;
        }
        internal static BoreholeLandingFootage CreateEntityAsDeleted(int id)
        {
            BoreholeLandingFootage entity = new BoreholeLandingFootage { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get
            {
                return ("BoreholeLandingFootageSet");
            }
        }

        #endregion // static methods

        #region Nav-Entity methods

        /// <summary>
        /// List of entities with Navigation properties
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> navEntities = new List<ICallemexEntity>();
                if (Borehole.IsNotNull())
                {
                    navEntities.Add(Borehole);
                }
                return navEntities;
            }
        }

        /// <summary>
        /// Reports this entity as invalid through the error handler when it is still valid
        /// </summary>
        /// <param name="patentEntity"></param>
        /// <param name="errorHandler"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string exceptionMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(exceptionMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
            Borehole = null;
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeLandingFootage.Remove(this);
            }

            if (Borehole != null)
            {
                Borehole.BoreholeLandingFootage.Add(this);
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (ChangeTracker.OriginalValues["Borehole"] == Borehole))
                {
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }
        }


        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!base.ValidateNaturalKey("BoreholeLandingFootage.BoreholeId", BoreholeId))
                return false;
            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { "BoreholeId", true },
        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder compositekeysString = new StringBuilder();
            string seperator = "";

            compositekeysString.Append(seperator);
            if (BoreholeId.IsNotNull())
            {
                compositekeysString.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            seperator = @":";
            return compositekeysString.ToString();
        }


        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { "BoreholeId" }); }
        }


        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT bft.ID, wloc.BoreholeID, bft.NSFootage, bft.NSDirection, bft.EWFootage, bft.EWDirection, bft.FootageReference,
              bft.WellLocationID, bft.FootageType, bft.SectionCornerReference, bft.QuarterCallReference, bft.LineDirection,
              bft.CreateDate, bft.CreateBy, bft.LastModifyDate, bft.LastModifyBy, bft.CreateByID, bft.LastModifyByID
              FROM T_WellFootage AS bft
              INNER JOIN T_WellLocation AS wloc ON wloc.ID = bft.WellLocationID WHERE wloc.BoreholeID IS NOT NULL and wloc.IsBottomLocation = 'N'
            ";

            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT BFT.ID, WLOC.BOREHOLEID, BFT.NSFOOTAGE, BFT.NSDIRECTION, BFT.EWFOOTAGE, BFT.EWDIRECTION, BFT.FOOTAGEREFERENCE,
              BFT.WELLLOCATIONID, BFT.FOOTAGETYPE, BFT.SECTIONCORNERREFERENCE, BFT.QUARTERCALLREFERENCE, BFT.LINEDIRECTION,
              BFT.CREATEDATE, BFT.CREATEBY, BFT.LASTMODIFYDATE, BFT.LASTMODIFYBY, BFT.CREATEBYID, BFT.LASTMODIFYBYID
              FROM T_WELLFOOTAGE BFT
              INNER JOIN T_WELLLOCATION WLOC ON WLOC.ID = BFT.WELLLOCATIONID WHERE WLOC.BOREHOLEID IS NOT NULL AND WLOC.ISBOTTOMLOCATION = 'N'
            ";

            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "LineDirection_", "LineDirection" },
            { "QuarterCallReference_", "QuarterCallReference" },
            { "SectionCornerReference_", "SectionCornerReference" },
            { "FootageType_", "FootageType" },
            { "LastModifyBy", "LastModifyBy" },
            { "LastModifyDate", "LastModifyDate" },
            { "CreateBy", "CreateBy" },
            { "CreateDate", "CreateDate" },
            { "Id", "ID" },
            { "WellLocationId", "WellLocationID" },
            { "BoreholeId", "BoreholeID" },
            { "NorthSouthFootage_", "NSFootage" },
            { "NorthSouthDirection_", "NSDirection" },
            { "EastWestFootage_", "EWFootage" },
            { "EastWestDirection_", "EWDirection" },
            { "FootageReference_", "FootageReference" },
            { "CreateById", "CreateByID" },
            { "LastModifyById", "LastModifyByID" },
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return BoreholeLandingFootage._dBAttributeColumnPairs; } }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as BoreholeLandingFootage).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }

        public override bool IsView { get { return true; } }


        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var existingIds = entities.Select(e => e.Id).ToList();
            var existingRecordFromDb = pocoContext.BoreholeLandingFootageSet.AsNoTracking().WhereIn(e => e.Id, existingIds);
            var existingRecordFromDbDics = existingRecordFromDb.ToDictionary(e => e.Id);
            var actualFetchedRecordIds = existingRecordFromDb.Select(e => e.Id).ToList();
            foreach (BoreholeLandingFootage entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(actualFetchedRecordIds, entity))
                {
                    var recordFromDb = existingRecordFromDbDics[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(recordFromDb);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        internal void ValidateEntity()
        {
            OnWellLocationIdChanging(WellLocationId);
            OnBoreholeIdChanging(BoreholeId);
            OnNorthSouthFootage_Changing(NorthSouthFootage_);
            OnNorthSouthDirection_Changing(NorthSouthDirection_);
            OnEastWestFootage_Changing(EastWestFootage_);
            OnFootageReference_Changing(FootageReference_);
            OnFootageType_Changing(FootageType_);
            OnSectionCornerReference_Changing(SectionCornerReference_);
            OnQuarterCallReference_Changing(QuarterCallReference_);
            OnLineDirection_Changing(LineDirection_);
        }


        #endregion // Nav-Entity methods
    }
}

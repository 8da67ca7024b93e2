using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using Callemex;

using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.Globalization;

namespace Callemex.Entities
{
    [TableGuidAttribute("{70A00041-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00041-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Callemex.Entities.ZoneAttributeDefinition))]
    [KnownType(typeof(Callemex.Entities.ZoneInterval))]
    [KnownType(typeof(Callemex.Entities.ZoneName))]
    public partial class Zone : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        #region Constructors

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            Callemex.SelectedKingdomQueryable<Zone, GARRALIN.Kingdom.POCO.Zone, TResult> results = new Callemex.SelectedKingdomQueryable<Zone, GARRALIN.Kingdom.POCO.Zone, TResult>(kingdomQueryable as IKingdomQueryable<Zone>, originalExpression as System.Linq.Expressions.Expression<Func<Zone, TResult>>, currentAuthorId);            
            return results;
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<Zone, TEntity>> originalExpression = null;
            Callemex.SelectedKingdomQueryable<Zone, GARRALIN.Kingdom.POCO.Zone, TEntity> results = new Callemex.SelectedKingdomQueryable<Zone, GARRALIN.Kingdom.POCO.Zone, TEntity>(kingdomQueryable as IKingdomQueryable<Zone>, originalExpression, currentAuthorId);            
            return results;
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.Zone();
            base.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public Zone()
            : base()
        {
            InitializeNewEntity();
        }

        internal Zone(GARRALIN.Kingdom.POCO.Zone poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public Zone(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        internal GARRALIN.Kingdom.POCO.Zone PocoInstance;

        internal ZoneAbstractSurface _upperSurface;
        internal ZoneAbstractSurface _lowerSurface;

        #endregion

        #region static strings
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string UpperSurfaceName = "UpperSurfaceName";
            public const string UpperType = "UpperType";
            public const string UpperSurfaceId = "UpperSurfaceId";
            public const string UpperDepth = "UpperDepth";
            public const string LowerSurfaceName = "LowerSurfaceName";
            public const string LowerType = "LowerType";
            public const string LowerSurfaceId = "LowerSurfaceId";
            public const string LowerDepth = "LowerDepth";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string UpperSurfaceOffset = "UpperSurfaceOffset";
            public const string LowerSurfaceOffset = "LowerSurfaceOffset";
            public const string ZoneNameId = "ZoneNameId";
            public const string UpperSurfaceObjectId = "UpperSurfaceObjectId";
            public const string LowerSurfaceObjectId = "LowerSurfaceObjectId";
            public const string Notes = "Notes";
            public const string UpperPackedData = "UpperPackedData";
            public const string LowerPackedData = "LowerPackedData";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new Collection<string>( new List<string>() { OwningAuthorId, ZoneNameId  } );
        }

        public Boolean IsBoreholeZone
        {
            get
            {
                if (_upperSurface == null)
                {
                    _upperSurface = ConstructSurface(true);
                }
                if (_lowerSurface == null)
                {
                    _lowerSurface = ConstructSurface(false);
                }
                return (_upperSurface as ZoneBoreholeTopSurface != null &&
                    _lowerSurface as ZoneBoreholeBottomSurface != null);
            }
        }

        static internal string BoreholeZoneLowerSurfaceName = "BottomDepth";

        internal Callemex.DepthType UpperSurfaceDepthType
        {
            get
            {
                return DepthTypeFromPackedData(UpperPackedData);
            }
            set
            {
                try
                {
                    if (IsSupportedDepthType(value, UpperType))
                    {                        
                        this.EntityErrors.ClearErrors("SurfaceDepthType");

                        ChangeTracker.RecordOriginalValue("SurfaceDepthType", DepthTypeFromPackedData(UpperPackedData));
                        ChangeTracker.ClearAttemptedValue("SurfaceDepthType");
                        UpperPackedData = DepthTypeToPackedData(value);
                        OnUpperSurfaceDepthTypeChanged();
                        OnPropertyChanged("SurfaceDepthType");
                    }
                    else
                    {
                        ChangeTracker.RecordAttemptedValue("SurfaceDepthType", value);

                        string errorMessage = string.Format(
                            CultureInfo.CurrentCulture,
                            Callemex.Entities.Properties.Resources.DepthTypeNotSupportByZone,
                            value.ToString());
                        this.AddEntityError("SurfaceDepthType", errorMessage);
                    }
                }
                catch (System.Exception e)
                {
                    HandlePropertyChangeException("SurfaceDepthType", value, e);
                }
                finally
                {
                    OnPropertyChanged("IsEntityValid");
                }
            }
        }

        internal Callemex.DepthType LowerSurfaceDepthType
        {
            get
            {
                return DepthTypeFromPackedData(LowerPackedData);
            }
            set
            {
                try
                {
                    if (IsSupportedDepthType(value, LowerType))
                    {                        
                        this.EntityErrors.ClearErrors("SurfaceDepthType");

                        ChangeTracker.RecordOriginalValue("SurfaceDepthType", DepthTypeFromPackedData(LowerPackedData));
                        ChangeTracker.ClearAttemptedValue("SurfaceDepthType");
                        LowerPackedData = DepthTypeToPackedData(value);
                        OnLowerSurfaceDepthTypeChanged();
                        OnPropertyChanged("SurfaceDepthType");
                    }
                    else
                    {
                        ChangeTracker.RecordAttemptedValue("SurfaceDepthType", value);

                        string errorMessage = string.Format(
                            CultureInfo.CurrentCulture,
                            Callemex.Entities.Properties.Resources.DepthTypeNotSupportByZone,
                            value.ToString());
                        this.AddEntityError("SurfaceDepthType", errorMessage);
                    }
                }
                catch (System.Exception e)
                {
                    HandlePropertyChangeException("SurfaceDepthType", value, e);
                }
                finally
                {
                    OnPropertyChanged("IsEntityValid");
                }
            }
        }

        internal override void CustomInitialization()
        {
            this.AllowedPublicAuthor = true;
        }

        public void SetAsBoreholeZone()
        {
            UpperSurface = new Callemex.Entities.ZoneBoreholeTopSurface();
            LowerSurface = new Callemex.Entities.ZoneBoreholeBottomSurface();
            UpperDepth = null;
            LowerDepth = null;
        }
        internal static Boolean IsSupportedDepthType(Callemex.DepthType value, int? surfaceType)
        {
            if (!surfaceType.HasValue || surfaceType.Value != (int)Callemex.SurfaceType.Depth)
            {
                return true;
            }
            return value == Callemex.DepthType.MD ||
                value == Callemex.DepthType.Subsea ||
                value == Callemex.DepthType.TVD ||
                value == Callemex.DepthType.TVDSS;
        }

        internal static Byte[] DepthTypeToPackedData(Callemex.DepthType depthType)
        {
            if (depthType != Callemex.DepthType.Undefined)
            {
                return new Byte[] { 0x01, (Byte)depthType };     //DEPTH_DATA_VERSION = 1                
            }
            return new Byte[] { 0xff, 0xff, 0xff, 0xff};
        }

        internal static Callemex.DepthType DepthTypeFromPackedData(Byte[] packedData)
        {
            if (packedData == null ||
                packedData.Count() != 2 ||
                packedData[0] != 0x01)
            {
                return Callemex.DepthType.Undefined;
            }
            Callemex.DepthType depthType = (Callemex.DepthType)packedData[1];
            if (depthType < Callemex.DepthType.MD ||
                depthType > Callemex.DepthType.TVDSS)
            {
                return Callemex.DepthType.Undefined;
            }

            return depthType;
        }

        public ZoneAbstractSurface UpperSurface
        {
            get
            {
                if (IsBoreholeZone)
                {
                    return null;
                }

                if (_upperSurface == null)
                {
                    _upperSurface = ConstructSurface(true);
                }
                
                return _upperSurface;
            }
            set
            {
                #region Init _upperSurface

                if (_upperSurface == null)
                {
                    _upperSurface = ConstructSurface(true);
                }

                #endregion

                if (_upperSurface == value)
                {
                    return;
                }

                var beforeborehole = IsBoreholeZone;
                _upperSurface = value;
                if (_upperSurface != null)
                {
                    _upperSurface.PropertyChanged += SyncZoneUpperSurfacePropertiesFromUpperSurfaceObject;
                }

                SyncZoneUpperSurfacePropertiesFromUpperSurfaceObject(null, null);

                if (beforeborehole && value as ZoneBoreholeTopSurface == null)
                {
                    LowerSurface = null;
                }
            }
        }

        public ZoneAbstractSurface LowerSurface
        {
            get
            {
                if (IsBoreholeZone)
                {
                    return null;
                }

                if (_lowerSurface == null)
                {
                    _lowerSurface = ConstructSurface(false);
                }

                return _lowerSurface;
            }
            set
            {
                #region Init _lowerSurface

                if (_lowerSurface == null)
                {
                    _lowerSurface = ConstructSurface(false);
                }

                #endregion

                if (_lowerSurface == value)
                {
                    return;
                }

                var beforeborehole = IsBoreholeZone;
                _lowerSurface = value;
                if (_lowerSurface != null)
                {
                    _lowerSurface.PropertyChanged += SyncZoneLowerSurfacePropertiesFromLowerSurfaceObject;
                }

                SyncZoneLowerSurfacePropertiesFromLowerSurfaceObject(null, null);

                if (beforeborehole && value as ZoneBoreholeBottomSurface == null)
                {
                    UpperSurface = null;
                }
            }
        }
        
        private void SyncZoneLowerSurfacePropertiesFromLowerSurfaceObject(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (_lowerSurface == null)
            {
                LowerType = 0;
                LowerDepth = 0.0;

                LowerSurfaceOffset = 0.0;                
                LowerSurfaceObjectId = 0;
                LowerSurfaceName = "";
                LowerSurfaceDepthType = Callemex.DepthType.Undefined;
                return;
            }

            LowerType = (int)_lowerSurface.SurfaceType;
            LowerSurfaceDepthType = _lowerSurface.DepthType;
            LowerDepth = _lowerSurface.Depth;
            LowerSurfaceOffset = _lowerSurface.DepthOffset;
            LowerSurfaceObjectId = _lowerSurface.DefiningObjectId;
            LowerSurfaceName = _lowerSurface.SurfaceName;

        }

        private void SyncZoneUpperSurfacePropertiesFromUpperSurfaceObject(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (_upperSurface == null)
            {
                UpperType = 0;
                UpperDepth = 0.0;

                UpperSurfaceOffset = 0.0;
                UpperSurfaceObjectId = 0;
                UpperSurfaceName = "";
                UpperSurfaceDepthType = Callemex.DepthType.Undefined;
                return;
            }

            UpperType = (int)_upperSurface.SurfaceType;
            UpperSurfaceDepthType = _upperSurface.DepthType;
            UpperDepth = _upperSurface.Depth;
            UpperSurfaceOffset = _upperSurface.DepthOffset;
            UpperSurfaceObjectId = _upperSurface.DefiningObjectId;
            UpperSurfaceName = _upperSurface.SurfaceName;
        }

        private ZoneAbstractSurface ConstructSurface(bool isUpperSurface)
        {
            Double depth = isUpperSurface ? UpperDepth ?? 0.0 : LowerDepth ?? 0.0;
            Double surfaceOffset = isUpperSurface ? UpperSurfaceOffset ?? 0.0 : LowerSurfaceOffset ?? 0.0;
            int surfaceObjectId = isUpperSurface ? UpperSurfaceObjectId ?? 0 : LowerSurfaceObjectId ?? 0;
            string surfaceName = isUpperSurface ? UpperSurfaceName : LowerSurfaceName;
            Callemex.SurfaceType surfaceType;
            if (isUpperSurface)
            {
                surfaceType = (Callemex.SurfaceType)(UpperType ?? 0);
            }
            else
            {
                surfaceType = (Callemex.SurfaceType)(LowerType ?? 0);
            }

            ZoneAbstractSurface zoneAbstractSurface = ConstructZoneSurface(isUpperSurface, surfaceType, depth, surfaceObjectId, surfaceOffset, surfaceName);

            if (zoneAbstractSurface != null)
            {
                if (isUpperSurface)
                {
                    zoneAbstractSurface.PropertyChanged += SyncZoneUpperSurfacePropertiesFromUpperSurfaceObject;
                }
                else
                {
                    zoneAbstractSurface.PropertyChanged += SyncZoneLowerSurfacePropertiesFromLowerSurfaceObject;
                }
            }

            return zoneAbstractSurface;
        }

        private ZoneAbstractSurface ConstructZoneSurface(bool isUpperSurface, Callemex.SurfaceType surfaceType, double depth, int surfaceObjectId, double surfaceOffset, string surfaceLabel)
        {
            ZoneAbstractSurface zoneAbstractSurface = null;
            switch (surfaceType)
            {
                case Callemex.SurfaceType.Depth:
                    zoneAbstractSurface = ConstructZoneDepthSurface(isUpperSurface, depth);
                    break;

                case Callemex.SurfaceType.FormationTop:
                    zoneAbstractSurface = new Callemex.Entities.ZoneFormationTopSurface(surfaceObjectId, surfaceOffset)
                                            {
                                              SurfaceLabel = surfaceLabel
                                            };
                    break;

                case Callemex.SurfaceType.Grid:
                    zoneAbstractSurface = new Callemex.Entities.ZoneGridSurface(surfaceObjectId, surfaceOffset)
                    {
                        SurfaceLabel = surfaceLabel
                    };
                    break;

                case Callemex.SurfaceType.Horizon:
                    zoneAbstractSurface = new Callemex.Entities.ZoneHorizonSurface(surfaceObjectId, surfaceOffset)
                    {
                      SurfaceLabel = surfaceLabel
                    };
                    break;

                case Callemex.SurfaceType.Well:
                    zoneAbstractSurface = new Callemex.Entities.ZoneWellSurface(surfaceObjectId, surfaceOffset)
                    {
                        SurfaceLabel = surfaceLabel
                    };
                    break;

                default:
                    break;
            }
            return zoneAbstractSurface;
        }

        private ZoneAbstractSurface ConstructZoneDepthSurface(Boolean isUpperSurface, Double depth)
        {
            if (isUpperSurface && (String.Compare(UpperSurfaceName, "TopDepth", StringComparison.OrdinalIgnoreCase) == 0))
            {
                return new Callemex.Entities.ZoneBoreholeTopSurface();
            }
            if (!isUpperSurface && (String.Compare(LowerSurfaceName, "BottomDepth", StringComparison.OrdinalIgnoreCase) == 0))
            {
                return new Callemex.Entities.ZoneBoreholeBottomSurface();
            }
            return new Callemex.Entities.ZoneDepthSurface(depth, isUpperSurface ? UpperSurfaceDepthType : LowerSurfaceDepthType);
        }        

        private void ValidateLowerDepthIsNotShallowerThanUpperDepth()
        {
            if (!BothUpperAndLowerSurfacesAreDepthSurface() 
                || !LowerDepth.HasValue 
                || !UpperDepth.HasValue 
                || UpperSurfaceDepthType != LowerSurfaceDepthType)
            {
                this.EntityErrors.ClearErrors("LowerDepthMustBeDeeperThanUpperDepth");
                return;
            }

            Double upperDepth = UpperDepth.Value;
            Double lowerDepth = LowerDepth.Value;
            if (UpperSurfaceDepthType == Callemex.DepthType.TVDSS)
            {
                upperDepth *= -1.0;
                lowerDepth *= -1.0;
            }

            if (lowerDepth > upperDepth)
            {
                this.EntityErrors.ClearErrors("LowerDepthMustBeDeeperThanUpperDepth");
                return;
            }

            this.AddEntityError("LowerDepthMustBeDeeperThanUpperDepth",
                                Callemex.Entities.Properties.Resources.ZoneLowerDepthMustBeDeeperThanUpperDepth);
        }

        private bool BothUpperAndLowerSurfacesAreDepthSurface()
        {
            if (!LowerType.HasValue || LowerType.Value != (int) Callemex.SurfaceType.Depth)
            {
                return false;
            }
            if (!UpperType.HasValue || UpperType.Value != (int) Callemex.SurfaceType.Depth)
            {
                return false;
            }
            if(IsBoreholeZone)
            {
                return false;
            }
           
            return true;
        }

        private void OnUpperSurfaceDepthTypeChanged()
        {
            ValidateZoneSurfaceDepthTypesAreConsistant();
            CannotBeNegativeWhenMdOrTvd(UpperDepth, true, _upperSurface);
        }

        private void OnLowerSurfaceDepthTypeChanged()
        {
            ValidateZoneSurfaceDepthTypesAreConsistant();
            CannotBeNegativeWhenMdOrTvd(LowerDepth, false, _lowerSurface);
        }

        private void ValidateZoneSurfaceDepthTypesAreConsistant()
        {
            if (!BothUpperAndLowerSurfacesAreDepthSurface())
            {
                this.EntityErrors.ClearErrors("SurfaceDepthType");
                return;
            }
            if (UpperType.HasValue
                && LowerType.HasValue
                && UpperType.Value == LowerType.Value)
            {
                if (UpperType.Value == (int)Callemex.SurfaceType.Depth)
                {
                    if (UpperSurfaceDepthType != LowerSurfaceDepthType)
                    {
                        this.AddEntityError("SurfaceDepthType",
                                            Callemex.Entities.Properties.Resources.ZoneMustHaveTheSameUpperDepthSurfaceTypeAndLowerDepthSurfaceType);
                    }
                    else
                    {
                       this.EntityErrors.ClearErrors("SurfaceDepthType");
                       ValidateLowerDepthIsNotShallowerThanUpperDepth(); 
                    }
                }
            }
        }

        internal void MustNotBeNullNorNan(double? depth, string message)
        {
            if (IsBoreholeZone)
            {
                return;
            }

            if (depth == null || Callemex.Converter.IsCallemexNull(depth.Value))
            {
                throw new System.IO.InvalidDataException(message);
            }
        }

        private void CannotBeNegativeWhenMdOrTvd(double? value, Boolean isUpperSurface, ZoneAbstractSurface surface)
        {
            string errorKey = isUpperSurface ? "Upper surface depth" : "Lower surface depth";
            this.EntityErrors.ClearErrors(errorKey);

            if (surface == null)
                return;
            if (surface.SurfaceType != Callemex.SurfaceType.Depth)
                return;
            if (surface.DepthType != Callemex.DepthType.MD &&
               surface.DepthType != Callemex.DepthType.TVD)
                return;
            if (value.HasValue && value.Value < 0.0)
            {
                this.AddEntityError(errorKey, string.Format(CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNegativeWhenMdOrTvd, errorKey));
                return;
            }
        }
        static private Dictionary<String, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {{ "OwningAuthorId", true }, { "ZoneNameId", true }};
        static private Dictionary<String, String> _dBAttributeColumnPairs = new Dictionary<String, String>() {{ "LowerPackedData", "LowerPackedData" }, { "UpperPackedData", "UpperPackedData" }, { "Notes", "Notes" }, { "LowerSurfaceObjectId", "LowerDefiningObjectID" }, { "UpperSurfaceObjectId", "UpperDefiningObjectID" }, { "ZoneNameId", "NameID" }, { "LowerType", "LowerType" }, { "OwningAuthorId", "OwningAuthorID" }, { "Id", "ID" }, { "LowerSurfaceOffset", "LowerSurfaceDepthOffset" }, { "UpperSurfaceOffset", "UpperSurfaceDepthOffset" }, { "LowerDepth", "LowerDepthOffset" }, { "LowerSurfaceId", "LowerSurfaceID" }, { "LowerSurfaceName", "LowerSurfaceName" }, { "UpperDepth", "UpperDepthOffset" }, { "UpperSurfaceId", "UpperSurfaceID" }, { "UpperType", "UpperType" }, { "UpperSurfaceName", "UpperSurfaceName" }, { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" }};
        #endregion



        #region primitive properties

        /// <summary>
        /// Name of upper surface
        /// </summary>
        [DisplayName("upper surface name")]
        [DataMember()]
        internal System.String UpperSurfaceName
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperSurfaceName, PocoInstance.UpperSurfaceName);
            }
            private set
            {
                ValidateStringProperty(PropertyName.UpperSurfaceName, this.UpperSurfaceName, value,
                                PocoInstance.UpperSurfaceName, true, 255, false,
                                        newValue => PocoInstance.UpperSurfaceName = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Type of upper surface
        /// </summary>
        [DisplayName("upper surface type")]
        [DataMember()]
        internal System.Int32? UpperType
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperType, PocoInstance.UpperType);
            }
            private set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.UpperType, this.UpperType, value,
                                PocoInstance.UpperType,
                                        newValue => PocoInstance.UpperType = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Id of upper surface
        /// </summary>
        [DisplayName("upper surface Id")]
        [DataMember()]
        internal System.Int32 UpperSurfaceId
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperSurfaceId, PocoInstance.UpperSurfaceId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.UpperSurfaceId, this.UpperSurfaceId, value,
                                PocoInstance.UpperSurfaceId,
                                        newValue => PocoInstance.UpperSurfaceId = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Offset distance of Upper surface in feet
        /// </summary>
        [DisplayName("upper depth offset")]
        [DataMember()]
        internal System.Double? UpperDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperDepth, PocoInstance.UpperDepth);
            }
            private set
            {
                ValidateNullableDoubleProperty(false, PropertyName.UpperDepth, this.UpperDepth, value,
                                PocoInstance.UpperDepth,
                                        newValue => PocoInstance.UpperDepth = newValue,
                                        newValue =>
                                        {
                                            OnUpperDepthChanging(newValue);
                                        },
                                        () => OnUpperDepthChanged());
            }
        }

        private void OnUpperDepthChanging(System.Double? value)
        {
            MustNotBeNullNorNan(value, string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Properties.Resources.SurfaceDepthValueMustNotBeNullNorNaN,
                                                     "Upper", -1e+34f));
            CannotBeNegativeWhenMdOrTvd(value, true, _upperSurface);
        }

        private void OnUpperDepthChanged()
        {
            ValidateLowerDepthIsNotShallowerThanUpperDepth();
        }

        /// <summary>
        /// Name of lower surface
        /// </summary>
        [DisplayName("name of lower surface")]
        [DataMember()]
        internal System.String LowerSurfaceName
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerSurfaceName, PocoInstance.LowerSurfaceName);
            }
            private set
            {
                ValidateStringProperty(PropertyName.LowerSurfaceName, this.LowerSurfaceName, value,
                                PocoInstance.LowerSurfaceName, true, 255, false,
                                        newValue => PocoInstance.LowerSurfaceName = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Type of Lower surface
        /// </summary>
        [DisplayName("lower surface type")]
        [DataMember()]
        internal System.Int32? LowerType
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerType, PocoInstance.LowerType);
            }
            private set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LowerType, this.LowerType, value,
                                PocoInstance.LowerType,
                                        newValue => PocoInstance.LowerType = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Id of lower surface filed
        /// </summary>
        [DisplayName("lower surface Id")]
        [DataMember()]
        internal System.Int32 LowerSurfaceId
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerSurfaceId, PocoInstance.LowerSurfaceId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LowerSurfaceId, this.LowerSurfaceId, value,
                                PocoInstance.LowerSurfaceId,
                                        newValue => PocoInstance.LowerSurfaceId = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Offset distance of Lower surface in feet
        /// </summary>
        [DisplayName("lower depth offset")]
        [DataMember()]
        internal System.Double? LowerDepth
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerDepth, PocoInstance.LowerDepth);
            }
            private set
            {
                ValidateNullableDoubleProperty(false, PropertyName.LowerDepth, this.LowerDepth, value,
                                PocoInstance.LowerDepth,
                                        newValue => PocoInstance.LowerDepth = newValue,
                                        newValue =>
                                        {
                                            OnLowerDepthChanging(newValue);
                                        },
                                        () => OnLowerDepthChanged());
            }
        }

        private void OnLowerDepthChanging(System.Double? value)
        {
            MustNotBeNullNorNan(value, string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Properties.Resources.SurfaceDepthValueMustNotBeNullNorNaN,
                                                     "Lower", -1e+34f));
            CannotBeNegativeWhenMdOrTvd(value, false, _lowerSurface);
        }

        private void OnLowerDepthChanged()
        {
            ValidateLowerDepthIsNotShallowerThanUpperDepth();
        }

        /// <summary>
        /// Id of web page owning author
        /// </summary>
        [DisplayName("owning author Id")]
        [DataMember()]
        public System.Int32 OwningAuthorId
        {
            get
            {
                return GetPropertyValue(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, this.OwningAuthorId, value,
                                PocoInstance.OwningAuthorId,
                                        newValue => PocoInstance.OwningAuthorId = newValue,
                                        newValue =>
                                        {
                                            OnOwningAuthorIdChanging(newValue);
                                        },
                                        () => { });
            }
        }

        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, PropertyName.OwningAuthorId);
        }

        /// <summary>
        /// Value used to adjust the surface depth (may be null)
        /// </summary>
        [DisplayName("upper surface depth offset")]
        [DataMember()]
        internal System.Double? UpperSurfaceOffset
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperSurfaceOffset, PocoInstance.UpperSurfaceOffset);
            }
            private set
            {
                ValidateNullableDoubleProperty(false, PropertyName.UpperSurfaceOffset, this.UpperSurfaceOffset, value,
                                PocoInstance.UpperSurfaceOffset,
                                        newValue => PocoInstance.UpperSurfaceOffset = newValue,
                                        newValue =>
                                        {
                                            OnUpperSurfaceOffsetChanging(newValue);
                                        },
                                        () => { });
            }
        }

        private void OnUpperSurfaceOffsetChanging(System.Double? value)
        {
            MustNotBeNullNorNan(value, string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Properties.Resources.SurfaceOffsetValueMustNotBeNullNorNaN,
                                                     "Upper", -1e+34f));
        }

        /// <summary>
        /// Value used to adjust the surface depth (may be null)
        /// </summary>
        [DisplayName("lower surface depth offset")]
        [DataMember()]
        internal System.Double? LowerSurfaceOffset
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerSurfaceOffset, PocoInstance.LowerSurfaceOffset);
            }
            private set
            {
                ValidateNullableDoubleProperty(false, PropertyName.LowerSurfaceOffset, this.LowerSurfaceOffset, value,
                                PocoInstance.LowerSurfaceOffset,
                                        newValue => PocoInstance.LowerSurfaceOffset = newValue,
                                        newValue =>
                                        {
                                            OnLowerSurfaceOffsetChanging(newValue);
                                        },
                                        () => { });
            }
        }

        private void OnLowerSurfaceOffsetChanging(System.Double? value)
        {
            MustNotBeNullNorNan(value, string.Format(CultureInfo.CurrentCulture,
                                                     Callemex.Properties.Resources.SurfaceOffsetValueMustNotBeNullNorNaN,
                                                     "Lower", -1e+34f));
        }

        /// <summary>
        /// Id of This property is defined as a foreign key
        /// </summary>
        [DisplayName("entry Id from name table")]
        [DataMember()]
        public System.Int32 ZoneNameId
        {
            get
            {
                return GetPropertyValue(PropertyName.ZoneNameId, PocoInstance.ZoneNameId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.ZoneNameId, this.ZoneNameId, value,
                                PocoInstance.ZoneNameId,
                                        newValue => PocoInstance.ZoneNameId = newValue,
                                        newValue => { },
                                        () => { },
                                        newValue => ResetZoneName(newValue));
            }
        }

        private void ResetZoneName(int newValue)
        {
            if (this.IsDeserializing)
                return;
            if (this.ZoneName != null && this.ZoneName.Id != newValue)
            {
                if (this.ZoneName.Id > 0 || !newValue.IsNull())
                {
                    this.ZoneName = null;
                }
            }
        }

        /// <summary>
        /// Id of Object defining the upper surface
        /// </summary>
        [DisplayName("upper defining object Id")]
        [DataMember()]
        internal System.Int32? UpperSurfaceObjectId
        {
            get
            {
                return GetNullableIdValue(PropertyName.UpperSurfaceObjectId, PocoInstance.UpperSurfaceObjectId);
            }
            private set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.UpperSurfaceObjectId, this.UpperSurfaceObjectId, value,
                                PocoInstance.UpperSurfaceObjectId,
                                        newValue => PocoInstance.UpperSurfaceObjectId = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Id of Object defining the lower surface
        /// </summary>
        [DisplayName("lower defining object Id")]
        [DataMember()]
        internal System.Int32? LowerSurfaceObjectId
        {
            get
            {
                return GetNullableIdValue(PropertyName.LowerSurfaceObjectId, PocoInstance.LowerSurfaceObjectId);
            }
            private set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LowerSurfaceObjectId, this.LowerSurfaceObjectId, value,
                                PocoInstance.LowerSurfaceObjectId,
                                        newValue => PocoInstance.LowerSurfaceObjectId = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Notes about this headend wellzone combination
        /// </summary>
        [DataMember()]
        public System.String Notes
        {
            get
            {
                return GetPropertyValue(PropertyName.Notes, PocoInstance.Notes);
            }
            set
            {
                ValidateStringProperty(PropertyName.Notes, this.Notes, value,
                                PocoInstance.Notes, true, 255, false,
                                        newValue => PocoInstance.Notes = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        [DataMember()]
        private System.Byte[] UpperPackedData
        {
            get
            {
                return GetPropertyValue(PropertyName.UpperPackedData, PocoInstance.UpperPackedData);
            }
            set
            {
                ValidateBinaryProperty(PropertyName.UpperPackedData, this.UpperPackedData, value,
                                PocoInstance.UpperPackedData,
                                        newValue => PocoInstance.UpperPackedData = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        [DataMember()]
        private System.Byte[] LowerPackedData
        {
            get
            {
                return GetPropertyValue(PropertyName.LowerPackedData, PocoInstance.LowerPackedData);
            }
            set
            {
                ValidateBinaryProperty(PropertyName.LowerPackedData, this.LowerPackedData, value,
                                PocoInstance.LowerPackedData,
                                        newValue => PocoInstance.LowerPackedData = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Created by
        /// </summary>
        [DataMember()]
        public System.Int32? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value,
                                PocoInstance.CreateById,
                                        newValue => PocoInstance.CreateById = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Create date
        /// </summary>
        [DataMember()]
        public System.DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value,
                                PocoInstance.CreateDate,
                                        newValue => PocoInstance.CreateDate = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Last modified by
        /// </summary>
        [DataMember()]
        public System.Int32? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value,
                                PocoInstance.LastModifyById,
                                        newValue => PocoInstance.LastModifyById = newValue,
                                        newValue => { },
                                        () => { });
            }
        }

        /// <summary>
        /// Last modified date
        /// </summary>
        [DataMember()]
        public System.DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value,
                                PocoInstance.LastModifyDate,
                                        newValue => PocoInstance.LastModifyDate = newValue,
                                        newValue => { },
                                        () => { });
            }
        }
        #endregion

        #region navigation properties

        [DataMember()]
        public TrackableCollection<ZoneAttributeDefinition> ZoneAttributeDefinitions
        {
            get
            {
                if (_zoneAttributeDefinitions == null)
                {
                    _zoneAttributeDefinitions = new TrackableCollection<ZoneAttributeDefinition>();

                    foreach (var pocoEntity in PocoInstance.ZoneAttributeDefinitions)
                    {
                        _zoneAttributeDefinitions.Add(pocoEntity.GetOrCreateEntity<ZoneAttributeDefinition>());
                    } //foreach

                    _zoneAttributeDefinitions.CollectionChanged += FixupZoneAttributeDefinitions;
                }
                return _zoneAttributeDefinitions;
            }
        }
        private TrackableCollection<ZoneAttributeDefinition> _zoneAttributeDefinitions;

        [DataMember()]
        public TrackableCollection<ZoneInterval> ZoneIntervals
        {
            get
            {
                if (_zoneIntervals == null)
                {
                    _zoneIntervals = new TrackableCollection<ZoneInterval>();

                    foreach (var pocoEntity in PocoInstance.ZoneIntervals)
                    {
                        _zoneIntervals.Add(pocoEntity.GetOrCreateEntity<ZoneInterval>());
                    } //foreach

                    _zoneIntervals.CollectionChanged += FixupZoneIntervals;
                }
                return _zoneIntervals;
            }
        }
        private TrackableCollection<ZoneInterval> _zoneIntervals;

        [DataMember()]
        public ZoneName ZoneName
        {
            get
            {
                if (this._zoneName == null && PocoInstance.ZoneName != null)
                {
                    this._zoneName = PocoInstance.ZoneName.GetOrCreateEntity<ZoneName>();
                }
                return _zoneName;
            }
            set
            {
                if (!ReferenceEquals(this.ZoneName, value) || value == null)
                {
                    var previousValue = this._zoneName;
                    this._zoneName = value;
                    this.PocoInstance.ZoneName = value == null ? null : value.PocoInstanceZoneName;
                    FixupZoneName(previousValue);
                    OnNavigationPropertyChanged("ZoneName");
                }
            }
        }
        private ZoneName _zoneName;
        
        #endregion

        #region CallemexEntityAndItsPocoRelatedImplements

        public override string EntitySetName
        {
            get { return "ZoneSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> navigations = new List<ICallemexEntity>();

                if (!this.ZoneAttributeDefinitions.IsNullOrEmpty())
                {
                    navigations.AddRange(this.ZoneAttributeDefinitions);
                }

                if (!this.ZoneIntervals.IsNullOrEmpty())
                {
                    navigations.AddRange(this.ZoneIntervals);
                }

                if (this.ZoneName.IsNotNull())
                {
                    navigations.Add(this.ZoneName);
                }
                return navigations;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (var entity in this.ZoneAttributeDefinitions)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (var entity in this.ZoneIntervals)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.IsEntityValid)
            {
                var errorMessageFormat = string.Format(CultureInfo.CurrentCulture,
                                                       Callemex.Entities.Properties.Resources.InvalidParent,
                                                       patentEntity.GetType().Name,
                                                       this.GetType().Name);
                var error = new System.Data.ConstraintException(errorMessageFormat);
                errorHandler(this, error);
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.ZoneName = null;
        }

        private void FixupZoneName(ZoneName previousValue)
        {
            if (this.IsDeserializing)
                return;
            if (previousValue != null)
            {
                previousValue.Zones.Remove(this);
            }

            if (this.ZoneName != null)
            {
                this.ZoneName.Zones.Add(this);
                this.ZoneNameId = this.ZoneName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ZoneName")
                    && (ChangeTracker.OriginalValues["ZoneName"] == this.ZoneName))
                {
                    ChangeTracker.OriginalValues.Remove("ZoneName");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("ZoneName", previousValue);
                }
                if (this.ZoneName != null && !this.ZoneName.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.ZoneName.StartTracking();
                }
            }
        }

        private void FixupZoneAttributeDefinitions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (ZoneAttributeDefinition item in e.NewItems)
                {
                    this.PocoInstance.ZoneAttributeDefinitions.Add(item.PocoInstance);
                    item.Zone = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeDefinitions");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ZoneAttributeDefinition item in e.OldItems)
                {
                    this.PocoInstance.ZoneAttributeDefinitions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Zone, this))
                    {
                        item.Zone = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeDefinitions");
                }
            }
        }

        private void FixupZoneIntervals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
                return;

            if (e.NewItems != null)
            {
                foreach (ZoneInterval item in e.NewItems)
                {
                    this.PocoInstance.ZoneIntervals.Add(item.PocoInstance);
                    item.Zone = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ZoneIntervals");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ZoneInterval item in e.OldItems)
                {
                    this.PocoInstance.ZoneIntervals.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Zone, this))
                    {
                        item.Zone = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneIntervals");
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!base.ValidateNaturalKey("Zone.OwningAuthorId", this.OwningAuthorId))
            {
                return false;
            }
            if (!base.ValidateNaturalKey("Zone.ZoneNameId", this.ZoneNameId))
            {
                return false;
            }

            return true;
        }

        internal override bool IsNaturalKeyRequired(String propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder _dbkeysStringBuilder = new StringBuilder();

            string sectionSeperator = "";

            _dbkeysStringBuilder.Append(sectionSeperator);
            if (this.OwningAuthorId.IsNotNull())
            {
                _dbkeysStringBuilder.Append(OwningAuthorId.ToString(CultureInfo.InvariantCulture));
            }
            sectionSeperator = ":";
            _dbkeysStringBuilder.Append(sectionSeperator);
            if (this.ZoneNameId.IsNotNull())
            {
                _dbkeysStringBuilder.Append(ZoneNameId.ToString(CultureInfo.InvariantCulture));
            }
            sectionSeperator = ":";        
            return _dbkeysStringBuilder.ToString();
        }

        internal override ReadOnlyCollection<String> CompositeKeys
        {
            get { return new ReadOnlyCollection<String>(new List<String>() { "OwningAuthorId", "ZoneNameId" }); } 
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach(var zoneAttributeDefinition in this.ZoneAttributeDefinitions)
            {
                zoneAttributeDefinition.ZoneId = id;
            }

            foreach(var zoneInterval in this.ZoneIntervals)
            {
                zoneInterval.ZoneId = id;
            }
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT z.ID, z.NameID, z.Notes, z.OwningAuthorID, z.UpperSurfaceDepthOffset, z.LowerSurfaceDepthOffset,
              us.Name as UpperSurfaceName, us.Type as UpperType, z.UpperSurfaceID, us.DepthOffset as UpperDepthOffset, us.DefiningObjectID as UpperDefiningObjectID,
              ls.Name as LowerSurfaceName, ls.Type as LowerType, z.LowerSurfaceID, ls.DepthOffset as LowerDepthOffset, ls.DefiningObjectID as LowerDefiningObjectID,
              us.PACKEDDATA as UpperPackedData, ls.PACKEDDATA as LowerPackedData,
              z.CreateDate, z.CreateByID, z.LastModifyDate, z.LastModifyByID
              FROM T_Zone AS z
              INNER JOIN T_Surface AS us ON z.UpperSurfaceID = us.ID
              INNER JOIN T_Surface AS ls ON z.LowerSurfaceID = ls.ID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT Z.ID, Z.NAMEID, Z.NOTES, Z.OWNINGAUTHORID, Z.UPPERSURFACEDEPTHOFFSET, Z.LOWERSURFACEDEPTHOFFSET,
              US.NAME UPPERSURFACENAME, US.TYPE UPPERTYPE, Z.UPPERSURFACEID, US.DEPTHOFFSET UPPERDEPTHOFFSET, US.DEFININGOBJECTID UPPERDEFININGOBJECTID,
              LS.NAME LOWERSURFACENAME, LS.TYPE LOWERTYPE, Z.LOWERSURFACEID, LS.DEPTHOFFSET LOWERDEPTHOFFSET, LS.DEFININGOBJECTID LOWERDEFININGOBJECTID,
              US.PACKEDDATA UPPERPACKEDDATA, LS.PACKEDDATA LOWERPACKEDDATA,
              Z.CREATEDATE, Z.CREATEBYID, Z.LASTMODIFYDATE, Z.LASTMODIFYBYID
              FROM T_ZONE Z
              INNER JOIN T_SURFACE US ON Z.UPPERSURFACEID = US.ID
              INNER JOIN T_SURFACE LS ON Z.LOWERSURFACEID = LS.ID
            ";
            }
        }

        internal override Dictionary<String, String> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as Zone).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("ZoneName"))
            {
                this.ChangeTracker.OriginalValues.Remove("ZoneName");
            }
        }

        public override bool IsView
        { 
            get { return true; } 
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if ( entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select((e) => e.Id).ToList();

            var zonesFromDb = pocoContext.ZoneSet.AsNoTracking().WhereIn<GARRALIN.Kingdom.POCO.Zone, int>(e => e.Id, ids); 

            var zonesDictionaryFromDb = zonesFromDb.ToDictionary((e) => e.Id);

            var dbIds = zonesFromDb.Select(e => e.Id).ToList();

            foreach(Zone entity in entities)
            {
                if(IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    continue;
                }
                var zoneFromDb = zonesDictionaryFromDb[entity.Id];

                #region Clone all property value from Db object
                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(zoneFromDb);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
                #endregion
            }
        }
        #endregion

        #region Validation and PopulateErrors
        internal void ValidateEntity()
        {
            OnUpperDepthChanging(UpperDepth);
            OnLowerDepthChanging(LowerDepth);
            OnOwningAuthorIdChanging(OwningAuthorId);
            OnUpperSurfaceOffsetChanging(UpperSurfaceOffset);
            OnLowerSurfaceOffsetChanging(LowerSurfaceOffset);
        }
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            //set by canged and saved sucessfully event
            var tmp = id;
            this.LastModifyById = tmp;
        }
    }
}

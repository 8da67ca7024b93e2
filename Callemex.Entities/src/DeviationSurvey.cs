namespace Callemex.Entities
{
    using Callemex.Data;
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
	
    [DataContract(IsReference = true)]
    [KnownType(typeof(ActiveDeviation))]    
    [KnownType(typeof(Borehole))]    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00091-1D5F-11D1-8BD2-006008A4FABF}"), ObjectGuid("{70A00091-1D5F-11D1-8BD2-006008A4FABF}")]
    public partial class DeviationSurvey : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo, ICallemexEntitiesWithPackedData
    {
        internal GARRALIN.Kingdom.POCO.DeviationSurvey PocoInstance;
        private TrackableCollection<ActiveDeviation> _activeDeviations;
        private Borehole _borehole;

        #region Primitive Properties
        [DisplayName("DeviationSurvey Name")]
        [DataMember()]
        public string Name
        {
            get
            {
                return this.GetPropertyValue("Name",PocoInstance.Name);
            }
            set
            {
                
                this._dbCompositeKeysString = null;
                ValidateStringProperty("Name", this.Name, value, PocoInstance.Name, false, 255, false, (newValue) => SetPocoName(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        [DataMember()]
        internal Nullable<int> LoadFormat
        {
            get
            {
                return this.GetPropertyValue("LoadFormat",PocoInstance.LoadFormat);
            }
            set
            {
                
                ValidateIntNonReferenceIdProperty("LoadFormat", this.LoadFormat, value, PocoInstance.LoadFormat, (newValue) => SetPocoLoadFormat(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoLoadFormat(int? newValue)
        {
            this.PocoInstance.LoadFormat = newValue;
        }

        [DisplayName("Magnetic North Declination")]
        [DataMember()]
        public Nullable<double> MagneticNorthDeclination
        {
            get
            {
                return this.GetPropertyValue("MagneticNorthDeclination",PocoInstance.MagneticNorthDeclination);
            }
            set
            {
                
                ValidateNullableDoubleProperty(false, "MagneticNorthDeclination", this.MagneticNorthDeclination, value, PocoInstance.MagneticNorthDeclination, (newValue) => SetPocoMagneticNorthDeclination(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoMagneticNorthDeclination(double? newValue)
        {
            this.PocoInstance.MagneticNorthDeclination = newValue;
        }

        [DisplayName("Has the MD of starting deviation")]
        [DataMember()]
        public string HasInsertedKickoffPoint
        {
            get
            {
                return this.GetPropertyValue("HasInsertedKickoffPoint",PocoInstance.HasInsertedKickoffPoint);
            }
            internal set
            {
                
                ValidateStringProperty("HasInsertedKickoffPoint", this.HasInsertedKickoffPoint, value, PocoInstance.HasInsertedKickoffPoint, true, 1, false, (newValue) => SetPocoHasInsertedKickoffPoint(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoHasInsertedKickoffPoint(string newValue)
        {
            this.PocoInstance.HasInsertedKickoffPoint = newValue;
        }

        [DisplayName("Kickoff Point MD")]
        [DataMember()]
        public Nullable<double> KickoffMD
        {
            get
            {
                return this.GetPropertyValue("KickoffMD",PocoInstance.KickoffMD);
            }
            set
            {
                
                ValidateNullableDoubleProperty(false, "KickoffMD", this.KickoffMD, value, PocoInstance.KickoffMD, (newValue) => SetPocoKickoffMD(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoKickoffMD(double? newValue)
        {
            this.PocoInstance.KickoffMD = newValue;
        }

        [DisplayName("Kickoff Azimuth")]
        [DataMember()]
        public Nullable<double> KickoffAzimuth
        {
            get
            {
                return this.GetPropertyValue("KickoffAzimuth",PocoInstance.KickoffAzimuth);
            }
            set
            {
                
                ValidateNullableDoubleProperty(false, "KickoffAzimuth", this.KickoffAzimuth, value, PocoInstance.KickoffAzimuth, (newValue) => SetPocoKickoffAzimuth(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoKickoffAzimuth(double? newValue)
        {
            this.PocoInstance.KickoffAzimuth = newValue;
        }

        [DisplayName("North Reference Format")]
        [DataMember()]
        public string NorthReferenceFormat
        {
            get
            {
                return this.GetPropertyValue("NorthReferenceFormat",PocoInstance.NorthReferenceFormat);
            }
            set
            {
                
                ValidateStringProperty("NorthReferenceFormat", this.NorthReferenceFormat, value, PocoInstance.NorthReferenceFormat, true, 255, false, (newValue) => SetPocoNorthReferenceFormat(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoNorthReferenceFormat(string newValue)
        {
            this.PocoInstance.NorthReferenceFormat = newValue;
        }

        [DataMember()]
        [DisplayName("Azimuth Units")]
        internal string AzimuthUnits
        {
            get
            {
                return this.GetPropertyValue("AzimuthUnits", PocoInstance.AzimuthUnits);
            }
            set
            {

                ValidateStringProperty("AzimuthUnits", this.AzimuthUnits, value, PocoInstance.AzimuthUnits, true, 255, false, (newValue) => SetPocoAzimuthUnits(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoAzimuthUnits(string newValue)
        {
            this.PocoInstance.AzimuthUnits = newValue;
        }

        [DataMember()]
        internal Nullable<int> DepthPriority
        {
            get
            {
                return this.GetPropertyValue("DepthPriority",PocoInstance.DepthPriority);
            }
            set
            {
                
                ValidateIntNonReferenceIdProperty("DepthPriority", this.DepthPriority, value, PocoInstance.DepthPriority, (newValue) => SetPocoDepthPriority(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDepthPriority(int? newValue)
        {
            this.PocoInstance.DepthPriority = newValue;
        }

        [DataMember()]
        internal Nullable<int> ReservedInt
        {
            get
            {
                return this.GetPropertyValue("ReservedInt",PocoInstance.ReservedInt);
            }
            set
            {
                
                ValidateIntNonReferenceIdProperty("ReservedInt", this.ReservedInt, value, PocoInstance.ReservedInt, (newValue) => SetPocoReservedInt(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoReservedInt(int? newValue)
        {
            this.PocoInstance.ReservedInt = newValue;
        }

        [DataMember()]
        internal Nullable<double> ReservedFloat
        {
            get
            {
                return this.GetPropertyValue("ReservedFloat",PocoInstance.ReservedFloat);
            }
            set
            {
                
                ValidateNullableDoubleProperty(false, "ReservedFloat", this.ReservedFloat, value, PocoInstance.ReservedFloat, (newValue) => SetPocoReservedFloat(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoReservedFloat(double? newValue)
        {
            this.PocoInstance.ReservedFloat = newValue;
        }

        [DisplayName("Is there Depth, Inclination, Azimuth information")]
        [DataMember()]
        public string HasROCData
        {
            get
            {
                return this.GetPropertyValue("HasROCData",PocoInstance.HasROCData);
            }
            internal set
            {
                
                ValidateStringProperty("HasROCData", this.HasROCData, value, PocoInstance.HasROCData, true, 1, false, (newValue) => SetPocoHasROCData(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoHasROCData(string newValue)
        {
            this.PocoInstance.HasROCData = newValue;
        }

        [DisplayName("Method by which Depth, X, Y are calculated from Depth, Inclination, Azimuth")]
        [DataMember()]
        public Nullable<int> ROCCalculationType
        {
            get
            {
                return this.GetPropertyValue("ROCCalculationType",PocoInstance.ROCCalculationType);
            }
            set
            {

                ValidateIntNonReferenceIdProperty("ROCCalculationType", this.ROCCalculationType, value, PocoInstance.ROCCalculationType, (newValue) => SetPocoROCCalculationType(newValue), (newValue) => { 
                    
                    OnROCCalculationTypeChanging(newValue);
                }, () => { });
            }
        }
        private void OnROCCalculationTypeChanging(int? value)
        {
            DirectionalSurveyCalculationMethod dsCalcMethod = (DirectionalSurveyCalculationMethod)value.Value;
            if (dsCalcMethod < DirectionalSurveyCalculationMethod.Unknown || dsCalcMethod > DirectionalSurveyCalculationMethod.MinimumCurvature)
                throw new InvalidOperationException(Properties.Resources.InvalidDirectionalSurveyCalculationMethod);
        }

        private void SetPocoROCCalculationType(int? newValue)
        {
            this.PocoInstance.ROCCalculationType = newValue;
        }

        [DisplayName("The last modified author's id")]
        [DataMember()]
        public Nullable<int> LastModifiedAuthorId
        {
            get
            {
                return this.GetNullableIdValue("LastModifiedAuthorId", PocoInstance.LastModifiedAuthorId);
            }
            internal set
            {
                
                ValidateIntNonReferenceIdProperty("LastModifiedAuthorId", this.LastModifiedAuthorId, value, PocoInstance.LastModifiedAuthorId, (newValue) => SetPocoLastModifiedAuthorId(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifiedAuthorId(int? newValue)
        {
            this.PocoInstance.LastModifiedAuthorId = newValue;
        }

        [DisplayName("Last modified login name")]
        [DataMember()]
        public string LastModifiedLoginName
        {
            get
            {
                return this.GetPropertyValue("LastModifiedLoginName",PocoInstance.LastModifiedLoginName);
            }
            internal set
            {
                
                ValidateStringProperty("LastModifiedLoginName", this.LastModifiedLoginName, value, PocoInstance.LastModifiedLoginName, true, 255, false, (newValue) => SetPocoLastModifiedLoginName(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifiedLoginName(string newValue)
        {
            this.PocoInstance.LastModifiedLoginName = newValue;
        }

        [DisplayName("Last modified date and time")]
        [DataMember()]
        public Nullable<System.DateTime> DateLastModified
        {
            get
            {
                return this.GetPropertyValue("DateLastModified",PocoInstance.DateLastModified);
            }
            internal set
            {
                
                ValidateDateTimeProperty("DateLastModified", this.DateLastModified, value, PocoInstance.DateLastModified, (newValue) => SetPocoDateLastModified(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDateLastModified(DateTime? newValue)
        {
            this.PocoInstance.DateLastModified = newValue;
        }

        [DisplayName("Import Coordinate System")]
        [DataMember()]
        public string ImportCoordinateSystem
        {
            get
            {
                return this.GetPropertyValue("ImportCoordinateSystem",PocoInstance.ImportCoordinateSystem);
            }
            set
            {
                
                ValidateStringProperty("ImportCoordinateSystem", this.ImportCoordinateSystem, value, PocoInstance.ImportCoordinateSystem, true, 255, false, (newValue) => SetPocoImportCoordinateSystem(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoImportCoordinateSystem(string newValue)
        {
            this.PocoInstance.ImportCoordinateSystem = newValue;
        }

        [DisplayName("Offset Location Min X")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMinX
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMinX",PocoInstance.OffsetLocationsMinX);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMinX", this.OffsetLocationsMinX, value, PocoInstance.OffsetLocationsMinX, (newValue) => SetPocoOffsetLocationsMinX(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMinX(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMinX = newValue;
        }

        [DisplayName("Offset Location Min Y")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMinY
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMinY",PocoInstance.OffsetLocationsMinY);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMinY", this.OffsetLocationsMinY, value, PocoInstance.OffsetLocationsMinY, (newValue) => SetPocoOffsetLocationsMinY(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMinY(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMinY = newValue;
        }

        [DisplayName("Offset Location Max X")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMaxX
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMaxX",PocoInstance.OffsetLocationsMaxX);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMaxX", this.OffsetLocationsMaxX, value, PocoInstance.OffsetLocationsMaxX, (newValue) => SetPocoOffsetLocationsMaxX(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMaxX(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMaxX = newValue;
        }

        [DisplayName("the maximum value of Y offset location")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMaxY
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMaxY",PocoInstance.OffsetLocationsMaxY);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMaxY", this.OffsetLocationsMaxY, value, PocoInstance.OffsetLocationsMaxY, (newValue) => SetPocoOffsetLocationsMaxY(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMaxY(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMaxY = newValue;
        }

        [DisplayName("Offset Location Mean X")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMeanX
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMeanX",PocoInstance.OffsetLocationsMeanX);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMeanX", this.OffsetLocationsMeanX, value, PocoInstance.OffsetLocationsMeanX, (newValue) => SetPocoOffsetLocationsMeanX(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMeanX(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMeanX = newValue;
        }

        [DisplayName("Offset Location Mean Y")]
        [DataMember()]
        public Nullable<double> OffsetLocationsMeanY
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsMeanY",PocoInstance.OffsetLocationsMeanY);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsMeanY", this.OffsetLocationsMeanY, value, PocoInstance.OffsetLocationsMeanY, (newValue) => SetPocoOffsetLocationsMeanY(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsMeanY(double? newValue)
        {
            this.PocoInstance.OffsetLocationsMeanY = newValue;
        }

        [DisplayName("Offset Location Standard Deviation X")]
        [DataMember()]
        public Nullable<double> OffsetLocationsStdDevX
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsStdDevX",PocoInstance.OffsetLocationsStdDevX);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsStdDevX", this.OffsetLocationsStdDevX, value, PocoInstance.OffsetLocationsStdDevX, (newValue) => SetPocoOffsetLocationsStdDevX(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsStdDevX(double? newValue)
        {
            this.PocoInstance.OffsetLocationsStdDevX = newValue;
        }

        [DisplayName("Offset Location Standard Deviation Y")]
        [DataMember()]
        public Nullable<double> OffsetLocationsStdDevY
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsStdDevY",PocoInstance.OffsetLocationsStdDevY);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "OffsetLocationsStdDevY", this.OffsetLocationsStdDevY, value, PocoInstance.OffsetLocationsStdDevY, (newValue) => SetPocoOffsetLocationsStdDevY(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsStdDevY(double? newValue)
        {
            this.PocoInstance.OffsetLocationsStdDevY = newValue;
        }

        [DisplayName("Offset Locations Storage Format")]
        [DataMember()]
        internal Nullable<int> OffsetLocationsStorageFormat
        {
            get
            {
                return this.GetPropertyValue("OffsetLocationsStorageFormat",PocoInstance.OffsetLocationsStorageFormat);
            }
            set
            {
                
                ValidateIntNonReferenceIdProperty("OffsetLocationsStorageFormat", this.OffsetLocationsStorageFormat, value, PocoInstance.OffsetLocationsStorageFormat, (newValue) => SetPocoOffsetLocationsStorageFormat(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoOffsetLocationsStorageFormat(int? newValue)
        {
            this.PocoInstance.OffsetLocationsStorageFormat = newValue;
        }

        [DisplayName("Row Count")]
        [DataMember()]
        public Nullable<int> RowCount
        {
            get
            {
                return this.GetPropertyValue("RowCount",PocoInstance.RowCount);
            }
            internal set
            {
                
                ValidateIntNonReferenceIdProperty("RowCount", this.RowCount, value, PocoInstance.RowCount, (newValue) => SetPocoRowCount(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoRowCount(int? newValue)
        {
            this.PocoInstance.RowCount = newValue;
        }

        [DisplayName("DX Min")]
        [DataMember()]
        public Nullable<double> DXMin
        {
            get
            {
                return this.GetPropertyValue("DXMin",PocoInstance.DXMin);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "DXMin", this.DXMin, value, PocoInstance.DXMin, (newValue) => SetPocoDXMin(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXMin(double? newValue)
        {
            this.PocoInstance.DXMin = newValue;
        }

        [DisplayName("DX Max")]
        [DataMember()]
        public Nullable<double> DXMax
        {
            get
            {
                return this.GetPropertyValue("DXMax",PocoInstance.DXMax);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "DXMax", this.DXMax, value, PocoInstance.DXMax, (newValue) => SetPocoDXMax(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXMax(double? newValue)
        {
            this.PocoInstance.DXMax = newValue;
        }

        [DisplayName("DX Mean")]
        [DataMember()]
        public Nullable<double> DXMean
        {
            get
            {
                return this.GetPropertyValue("DXMean",PocoInstance.DXMean);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "DXMean", this.DXMean, value, PocoInstance.DXMean, (newValue) => SetPocoDXMean(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXMean(double? newValue)
        {
            this.PocoInstance.DXMean = newValue;
        }

        [DisplayName("DX standard deviation")]
        [DataMember()]
        public Nullable<double> DXStdDev
        {
            get
            {
                return this.GetPropertyValue("DXStdDev",PocoInstance.DXStdDev);
            }
            internal set
            {
                
                ValidateNullableDoubleProperty(false, "DXStdDev", this.DXStdDev, value, PocoInstance.DXStdDev, (newValue) => SetPocoDXStdDev(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXStdDev(double? newValue)
        {
            this.PocoInstance.DXStdDev = newValue;
        }

        [DataMember()]
        internal Nullable<int> DXStorageFormat
        {
            get
            {
                return this.GetPropertyValue("DXStorageFormat",PocoInstance.DXStorageFormat);
            }
            set
            {
                
                ValidateIntNonReferenceIdProperty("DXStorageFormat", this.DXStorageFormat, value, PocoInstance.DXStorageFormat, (newValue) => SetPocoDXStorageFormat(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXStorageFormat(int? newValue)
        {
            this.PocoInstance.DXStorageFormat = newValue;
        }

        [DisplayName("DX Count")]
        [DataMember()]
        public Nullable<int> DXCount
        {
            get
            {
                return this.GetPropertyValue("DXCount",PocoInstance.DXCount);
            }
            internal set
            {
                
                ValidateIntNonReferenceIdProperty("DXCount", this.DXCount, value, PocoInstance.DXCount, (newValue) => SetPocoDXCount(newValue), (newValue) => { }, () => { });
            }
        }

        private void SetPocoDXCount(int? newValue)
        {
            this.PocoInstance.DXCount = newValue;
        }
        #endregion

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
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

        internal static DeviationSurvey CreateEntityAsDeleted(int id)
        {
            var entity = new DeviationSurvey { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
    }
}

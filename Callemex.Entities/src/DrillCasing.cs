using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities;
using Callemex.Entities.UtilityFunctions;
using Callemex.Entities.Files;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using Callemex;
using System.Text;
using System.Data.Entity;
using System.Data.Common;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    /// <summary>
    /// An Entity Bound Object for 'DrillCasing'
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
	[KnownType(typeof(CasingConnection))]
	[KnownType(typeof(CasingGrade))]
	[KnownType(typeof(CasingType))]
	[KnownType(typeof(FormationName))]
	[KnownType(typeof(CompanyName))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A0050D-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0050D-1D5F-11D1-8BD2-006008A4FABF}")]
    public class DrillCasing : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
    {
	    #region Query
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillCasing, GARRALIN.Kingdom.POCO.DrillCasing, TResult>(kingdomQueryable as IKingdomQueryable<DrillCasing>, originalExpression as Expression<Func<DrillCasing, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<DrillCasing, TEntity>> f = null;
            return new SelectedKingdomQueryable<DrillCasing, GARRALIN.Kingdom.POCO.DrillCasing, TEntity>(kingdomQueryable as IKingdomQueryable<DrillCasing>, f, currentAuthorId);
        }
        #endregion // Query

        #region CallemexPoco Instance
        /// <summary>
        /// The POCO that this Entity uses to store the data
        /// </summary>
        internal GARRALIN.Kingdom.POCO.DrillCasing PocoInstance;
        #endregion // CallemexPoco Instance

		#region Constructors

        /// <summary>
        /// Initialize the Member variabls
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DrillCasing();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrillCasing"/> class.
        /// </summary>
        public DrillCasing()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrillCasing"/> class
        /// using the specified POCO object.
        /// </summary>
        /// <param name="poco">The poco from the surface api.</param>
        internal DrillCasing(GARRALIN.Kingdom.POCO.DrillCasing poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        /// <summary>
        /// Initialize the new instance of the entity by using the specified CRUD
        /// </summary>
        /// <param name="option">Entity CRUD option</param>
        public DrillCasing(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion // Constructors
		
        #region ICallemexPocoEntity
        internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return PocoInstance; }
		}
        #endregion // ICallemexPocoEntity

		#region Scalar Properties
        
        /// <summary>
        /// Holds the id of Borehole which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int BoreholeId
		{
		    get
		    {
			    return this.GetPropertyValue("BoreholeId", PocoInstance.BoreholeId);
            }
			set 
			{
                _dbCompositeKeysString = null;
				ValidateIntReferenceIdProperty(
					"BoreholeId",
					BoreholeId,
					value,
					PocoInstance.BoreholeId,
					newValue => PocoInstance.BoreholeId = newValue,
					newValue => { },
					() => { },
					newValue => ResetBorehole(newValue));
			}
		}
		private void ResetBorehole(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (Borehole != null && Borehole.Id != newValue)
            {
                if (Borehole.Id > 0 || !newValue.IsNull())
                {
                    Borehole = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the start depth
        /// </summary>
        [DataMember]
		public double? StartDepth
		{
		    get
		    {
			    return this.GetPropertyValue("StartDepth", PocoInstance.StartDepth);
            }
			set 
			{
                _dbCompositeKeysString = null;
				ValidateNullableDoubleProperty(
					false,
					"StartDepth",
					StartDepth,
					value,
					PocoInstance.StartDepth,
					newValue => PocoInstance.StartDepth = newValue,
					newValue => OnStartDepthChanging(newValue),
					() => { });
			}
		}
		private void OnStartDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }
		
        /// <summary>
        /// Holds the end depth 
        /// </summary>
        [DataMember]
		public double? EndDepth
		{
		    get
		    {
			    return this.GetPropertyValue("EndDepth", PocoInstance.EndDepth);
            }
			set 
			{
                _dbCompositeKeysString = null;
				ValidateNullableDoubleProperty(
					false,
					"EndDepth",
					EndDepth,
					value,
					PocoInstance.EndDepth,
					newValue => PocoInstance.EndDepth = newValue,
					newValue => OnEndDepthChanging(newValue),
					() => { });
			}
		}
		private void OnEndDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }
		
        /// <summary>
        /// Holds the casing size
        /// </summary>
        [DataMember]
		public double? CasingSize
		{
		    get
		    {
			    return this.GetPropertyValue("CasingSize", PocoInstance.CasingSize);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"CasingSize",
					CasingSize,
					value,
					PocoInstance.CasingSize,
					newValue => PocoInstance.CasingSize = newValue,
					newValue => OnCasingSizeChanging(newValue),
					() => { });
			}
		}
		private void OnCasingSizeChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Casing size");
        }
		
        /// <summary>
        /// Holds the start date
        /// </summary>
        [DataMember]
		public DateTime? StartDate
		{
		    get
		    {
			    return this.GetPropertyValue("StartDate", PocoInstance.StartDate);
            }
			set 
			{
				ValidateDateTimeProperty(
					"StartDate",
					StartDate,
					value,
					PocoInstance.StartDate,
					newValue => PocoInstance.StartDate = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the end date
        /// </summary>
        [DataMember]
		public DateTime? EndDate
		{
		    get
		    {
			    return this.GetPropertyValue("EndDate", PocoInstance.EndDate);
            }
			set 
			{
				ValidateDateTimeProperty(
					"EndDate",
					EndDate,
					value,
					PocoInstance.EndDate,
					newValue => PocoInstance.EndDate = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the short description of details
        /// </summary>
        [DataMember]
		public string Summary
		{
		    get
		    {
			    return this.GetPropertyValue("Summary", PocoInstance.Summary);
            }
			set 
			{
				ValidateStringProperty(
					"Summary",
					Summary,
					value,
					PocoInstance.Summary,
					true,
					255,
					false,
					newValue => PocoInstance.Summary = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the id of FormationName which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int? FormationNameId
		{
		    get
		    {
			    return this.GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId);
            }
			set 
			{
				ValidateNullableIntReferenceIdProperty(
					"FormationNameId",
					FormationNameId,
					value,
					PocoInstance.FormationNameId,
					newValue => PocoInstance.FormationNameId = newValue,
					newValue => { },
					() => { },
					newValue => ResetFormationName(newValue));
			}
		}
		private void ResetFormationName(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (FormationName != null && FormationName.Id != newValue)
            {
                if (FormationName.Id > 0 || !newValue.IsNull())
                {
                    FormationName = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the id of CasingType which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int? CasingTypeId
		{
		    get
		    {
			    return this.GetNullableIdValue("CasingTypeId", PocoInstance.CasingTypeId);
            }
			set 
			{
				ValidateNullableIntReferenceIdProperty(
					"CasingTypeId",
					CasingTypeId,
					value,
					PocoInstance.CasingTypeId,
					newValue => PocoInstance.CasingTypeId = newValue,
					newValue => { },
					() => { },
					newValue => ResetCasingType(newValue));
			}
		}
		private void ResetCasingType(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (CasingType != null && CasingType.Id != newValue)
            {
                if (CasingType.Id > 0 || !newValue.IsNull())
                {
                    CasingType = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the id of CasingGrade which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int? CasingGradeId
		{
		    get
		    {
			    return this.GetNullableIdValue("CasingGradeId", PocoInstance.CasingGradeId);
            }
			set 
			{
				ValidateNullableIntReferenceIdProperty(
					"CasingGradeId",
					CasingGradeId,
					value,
					PocoInstance.CasingGradeId,
					newValue => PocoInstance.CasingGradeId = newValue,
					newValue => { },
					() => { },
					newValue => ResetCasingGrade(newValue));
			}
		}
		private void ResetCasingGrade(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (CasingGrade != null && CasingGrade.Id != newValue)
            {
                if (CasingGrade.Id > 0 || !newValue.IsNull())
                {
                    CasingGrade = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the nominal weight
        /// </summary>
        [DataMember]
		public double? NominalWeight
		{
		    get
		    {
			    return this.GetPropertyValue("NominalWeight", PocoInstance.NominalWeight);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"NominalWeight",
					NominalWeight,
					value,
					PocoInstance.NominalWeight,
					newValue => PocoInstance.NominalWeight = newValue,
					newValue => OnNominalWeightChanging(newValue),
					() => { });
			}
		}
		private void OnNominalWeightChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Nominal weight");
        }
		
        /// <summary>
        /// Holds the id of CompanyName which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int? CompanyNameId
		{
		    get
		    {
			    return this.GetNullableIdValue("CompanyNameId", PocoInstance.CompanyNameId);
            }
			set 
			{
				ValidateNullableIntReferenceIdProperty(
					"CompanyNameId",
					CompanyNameId,
					value,
					PocoInstance.CompanyNameId,
					newValue => PocoInstance.CompanyNameId = newValue,
					newValue => { },
					() => { },
					newValue => ResetCompanyName(newValue));
			}
		}
		private void ResetCompanyName(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (CompanyName != null && CompanyName.Id != newValue)
            {
                if (CompanyName.Id > 0 || !newValue.IsNull())
                {
                    CompanyName = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the mulit stage tool depth
        /// </summary>
        [DataMember]
		public double? MultiStageToolDepth
		{
		    get
		    {
			    return this.GetPropertyValue("MultiStageToolDepth", PocoInstance.MultiStageToolDepth);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"MultiStageToolDepth",
					MultiStageToolDepth,
					value,
					PocoInstance.MultiStageToolDepth,
					newValue => PocoInstance.MultiStageToolDepth = newValue,
					newValue => OnMultiStageToolDepthChanging(newValue),
					() => { });
			}
		}
		private void OnMultiStageToolDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Multi stage tool depth");
        }
		
        /// <summary>
        /// Holds the cement type
        /// </summary>
        [DataMember]
		public string CementType
		{
		    get
		    {
			    return this.GetPropertyValue("CementType", PocoInstance.CementType);
            }
			set 
			{
				ValidateStringProperty(
					"CementType",
					CementType,
					value,
					PocoInstance.CementType,
					true,
					255,
					false,
					newValue => PocoInstance.CementType = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the cement amount
        /// </summary>
        [DataMember]
		public double? CementAmount
		{
		    get
		    {
			    return this.GetPropertyValue("CementAmount", PocoInstance.CementAmount);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"CementAmount",
					CementAmount,
					value,
					PocoInstance.CementAmount,
					newValue => PocoInstance.CementAmount = newValue,
					newValue => OnCementAmountChanging(newValue),
					() => { });
			}
		}
		private void OnCementAmountChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Cement amount");
        }
		
        /// <summary>
        /// Holds the hole size
        /// </summary>
        [DataMember]
		public double? HoleSize
		{
		    get
		    {
			    return this.GetPropertyValue("HoleSize", PocoInstance.HoleSize);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"HoleSize",
					HoleSize,
					value,
					PocoInstance.HoleSize,
					newValue => PocoInstance.HoleSize = newValue,
					newValue => OnHoleSizeChanging(newValue),
					() => { });
			}
		}
		private void OnHoleSizeChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Hole size");
        }
		
        /// <summary>
        /// Holds the top of cement
        /// </summary>
        [DataMember]
		public double? TopOfCement
		{
		    get
		    {
			    return this.GetPropertyValue("TopOfCement", PocoInstance.TopOfCement);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"TopOfCement",
					TopOfCement,
					value,
					PocoInstance.TopOfCement,
					newValue => PocoInstance.TopOfCement = newValue,
					newValue => OnTopOfCementChanging(newValue),
					() => { });
			}
		}
		private void OnTopOfCementChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Top of cement");
        }
		
        /// <summary>
        /// Holds the slurry volume
        /// </summary>
        [DataMember]
		public double? SlurryVolume
		{
		    get
		    {
			    return this.GetPropertyValue("SlurryVolume", PocoInstance.SlurryVolume);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"SlurryVolume",
					SlurryVolume,
					value,
					PocoInstance.SlurryVolume,
					newValue => PocoInstance.SlurryVolume = newValue,
					newValue => OnSlurryVolumeChanging(newValue),
					() => { });
			}
		}
		private void OnSlurryVolumeChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Slurry volume");
        }
		
        /// <summary>
        /// Holds the id of CasingConnection which is belongs to 'DrillCasing'
        /// </summary>
        [DataMember]
		public int? CasingConnectionId
		{
		    get
		    {
			    return this.GetNullableIdValue("CasingConnectionId", PocoInstance.CasingConnectionId);
            }
			set 
			{
				ValidateNullableIntReferenceIdProperty(
					"CasingConnectionId",
					CasingConnectionId,
					value,
					PocoInstance.CasingConnectionId,
					newValue => PocoInstance.CasingConnectionId = newValue,
					newValue => { },
					() => { },
					newValue => ResetCasingConnection(newValue));
			}
		}
		private void ResetCasingConnection(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (CasingConnection != null && CasingConnection.Id != newValue)
            {
                if (CasingConnection.Id > 0 || !newValue.IsNull())
                {
                    CasingConnection = null;
                }
            }
        }
		
        /// <summary>
        /// Holds the leakoff test weight
        /// </summary>
        [DataMember]
		public double? LeakoffTestWeight
		{
		    get
		    {
			    return this.GetPropertyValue("LeakoffTestWeight", PocoInstance.LeakoffTestWeight);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"LeakoffTestWeight",
					LeakoffTestWeight,
					value,
					PocoInstance.LeakoffTestWeight,
					newValue => PocoInstance.LeakoffTestWeight = newValue,
					newValue => OnLeakoffTestWeightChanging(newValue),
					() => { });
			}
		}
		private void OnLeakoffTestWeightChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Leaks off test weight");
        }
		
        /// <summary>
        /// Holds the casing inner diameter
        /// </summary>
        [DataMember]
		public double? CasingInnerDiameter
		{
		    get
		    {
			    return this.GetPropertyValue("CasingInnerDiameter", PocoInstance.CasingInnerDiameter);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"CasingInnerDiameter",
					CasingInnerDiameter,
					value,
					PocoInstance.CasingInnerDiameter,
					newValue => PocoInstance.CasingInnerDiameter = newValue,
					newValue => OnCasingInnerDiameterChanging(newValue),
					() => { });
			}
		}
		private void OnCasingInnerDiameterChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Casing inner diameter");
        }
		
        /// <summary>
        /// Holds the casing driff diameter
        /// </summary>
        [DataMember]
		public double? CasingDriftDiameter
		{
		    get
		    {
			    return this.GetPropertyValue("CasingDriftDiameter", PocoInstance.CasingDriftDiameter);
            }
			set 
			{
				ValidateNullableDoubleProperty(
					false,
					"CasingDriftDiameter",
					CasingDriftDiameter,
					value,
					PocoInstance.CasingDriftDiameter,
					newValue => PocoInstance.CasingDriftDiameter = newValue,
					newValue => OnCasingDriftDiameterChanging(newValue),
					() => { });
			}
		}
		private void OnCasingDriftDiameterChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Casing drift diameter");
        }
		
        /// <summary>
        /// Holds the comment
        /// </summary>
        [DataMember]
		public string Comment
		{
		    get
		    {
			    return this.GetPropertyValue("Comment", PocoInstance.Comment);
            }
			set 
			{
				ValidateStringProperty(
					"Comment",
					Comment,
					value,
					PocoInstance.Comment,
					true,
					255,
					false,
					newValue => PocoInstance.Comment = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the user user id created the record
        /// </summary>
        [DataMember]
		public int? CreateById
		{
		    get
		    {
			    return this.GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
			internal set 
			{
				ValidateIntNonReferenceIdProperty(
					"CreateById",
					CreateById,
					value,
					PocoInstance.CreateById,
					newValue => PocoInstance.CreateById = newValue,
					newValue => { },
					() => { });
			}
		}
        
        /// <summary>
        /// Holds the create date
        /// </summary>
        [DataMember]
		public DateTime? CreateDate
		{
		    get
		    {
			    return this.GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
			internal set 
			{
				ValidateDateTimeProperty(
					"CreateDate",
					CreateDate,
					value,
					PocoInstance.CreateDate,
					newValue => PocoInstance.CreateDate = newValue,
					newValue => { },
					() => { });
			}
		}
		
        /// <summary>
        /// Holds the user user id modified the record
        /// </summary>
        [DataMember]
		public int? LastModifyById
		{
		    get
		    {
			    return this.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
			internal set 
			{
				ValidateIntNonReferenceIdProperty(
					"LastModifyById",
					LastModifyById,
					value,
					PocoInstance.LastModifyById,
					newValue => PocoInstance.LastModifyById = newValue,
					newValue => { },
					() => { });
			}
		}
        
        /// <summary>
        /// Holds the last modify date
        /// </summary>
        [DataMember]
		public DateTime? LastModifyDate
		{
		    get
		    {
			    return this.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
			internal set 
			{
				ValidateDateTimeProperty(
					"LastModifyDate",
					LastModifyDate,
					value,
					PocoInstance.LastModifyDate,
					newValue => PocoInstance.LastModifyDate = newValue,
					newValue => { },
					() => { });
			}
		}
		
		#endregion // Scalar Properties
		
		#region Navigation Properties
		
        private Borehole _borehole;
        private CasingConnection _casingConnection;
        private CasingGrade _casingGrade;
        private CasingType _casingType;
        private FormationName _formationName;
        private CompanyName _companyName;
		
        /// <summary>
        /// Holds the Borehole entity of the reference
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
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = (value == null) ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
			}
        }
        
        /// <summary>
        /// Holds the CasingConnection entity of the reference
        /// </summary>
        [DataMember]
        public CasingConnection CasingConnection 
        {
            get 
			{
			    if (_casingConnection == null && PocoInstance.CasingConnection != null)
			    {
                    _casingConnection = PocoInstance.CasingConnection.GetOrCreateEntity<CasingConnection>();
				}
				return _casingConnection;
            }
            set 
			{
                if (!ReferenceEquals(CasingConnection, value) || value == null)
                {
                    var previousValue = _casingConnection;
                    _casingConnection = value;
                    PocoInstance.CasingConnection = (value == null) ? null : value.PocoInstanceCasingConnection;
                    FixupCasingConnection(previousValue);
                    OnNavigationPropertyChanged("CasingConnection");
                }
			}
        }
        
        /// <summary>
        /// Holds the CasingGrade entity of the reference
        /// </summary>
        [DataMember]
        public CasingGrade CasingGrade 
        {
            get 
			{
			    if (_casingGrade == null && PocoInstance.CasingGrade != null)
			    {
                    _casingGrade = PocoInstance.CasingGrade.GetOrCreateEntity<CasingGrade>();
				}
				return _casingGrade;
            }
            set 
			{
                if (!ReferenceEquals(CasingGrade, value) || value == null)
                {
                    var previousValue = _casingGrade;
                    _casingGrade = value;
                    PocoInstance.CasingGrade = (value == null) ? null : value.PocoInstanceCasingGrade;
                    FixupCasingGrade(previousValue);
                    OnNavigationPropertyChanged("CasingGrade");
                }
			}
        }
        
        /// <summary>
        /// Holds the CasingType entity of the reference
        /// </summary>
        [DataMember]
        public CasingType CasingType 
        {
            get 
			{
			    if (_casingType == null && PocoInstance.CasingType != null)
			    {
                    _casingType = PocoInstance.CasingType.GetOrCreateEntity<CasingType>();
				}
				return _casingType;
            }
            set 
			{
                if (!ReferenceEquals(CasingType, value) || value == null)
                {
                    var previousValue = _casingType;
                    _casingType = value;
                    PocoInstance.CasingType = (value == null) ? null : value.PocoInstanceCasingType;
                    FixupCasingType(previousValue);
                    OnNavigationPropertyChanged("CasingType");
                }
			}
        }
        
        /// <summary>
        /// Holds the FormationName entity of the reference
        /// </summary>
        [DataMember]
        public FormationName FormationName 
        {
            get 
			{
			    if (_formationName == null && PocoInstance.FormationName != null)
			    {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
				}
				return _formationName;
            }
            set 
			{
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    PocoInstance.FormationName = (value == null) ? null : value.PocoInstanceFormationName;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
			}
        }
        
        /// <summary>
        /// Holds the CompanyName entity of the reference
        /// </summary>
        [DataMember]
        public CompanyName CompanyName 
        {
            get 
			{
			    if (_companyName == null && PocoInstance.CompanyName != null)
			    {
                    _companyName = PocoInstance.CompanyName.GetOrCreateEntity<CompanyName>();
				}
				return _companyName;
            }
            set 
			{
                if (!ReferenceEquals(CompanyName, value) || value == null)
                {
                    var previousValue = _companyName;
                    _companyName = value;
                    PocoInstance.CompanyName = (value == null) ? null : value.PocoInstanceCompanyName;
                    FixupCompanyName(previousValue);
                    OnNavigationPropertyChanged("CompanyName");
                }
			}
        }
        #endregion // Navigation Properties
		
		 #region Create NotTracking
        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) return new System.Collections.ObjectModel.Collection<CallemexEntity>();

            var collection = new System.Collections.ObjectModel.Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                collection.Add(CreateEntityAsDeleted(id));
            }

            return collection;
        }

        internal static global::Callemex.Entities.DrillCasing CreateEntityAsDeleted(int id)
        {
            var entity = new global::Callemex.Entities.DrillCasing() {Id= id};
            entity.MarkAsDeleted();
            return entity;
        }
        #endregion //Create NotTracking

		#region Overridden Properties
        public override string EntitySetName
		{
			get { return "DrillCasingSet"; }
		}
		
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
	    {
		    get
		    {
				var srcList = new List<ICallemexEntity>();
				if (Borehole.IsNotNull()) {srcList.Add(Borehole);}
				if (CasingConnection.IsNotNull()) {srcList.Add(CasingConnection);}
				if (CasingGrade.IsNotNull()) {srcList.Add(CasingGrade);}
				if (CasingType.IsNotNull()) {srcList.Add(CasingType);}
				if (FormationName.IsNotNull()) {srcList.Add(FormationName);}
				if (CompanyName.IsNotNull()) {srcList.Add(CompanyName);}
            	return srcList;
            }
        }

        #endregion // Overridden Properties
		
        #region MarkSelfAndAllChildInvalid

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);

                errorHandler(this, new ConstraintException(message));
            }
        }

        #endregion
		
		#region Clear Navigation Properties
        protected override void ClearNavigationProperties()
        {
            Borehole = null;
            CasingConnection = null;
            CasingGrade = null;
            CasingType = null;
            FormationName = null;
            CompanyName = null;
        }
        #endregion
		#region Fixup Navigation Properties
		#region private fixup properties Borehole
        // <summary>
        /// FIX UP Borehole
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (Borehole != null) 
            {
                Borehole.DrillCasings.Add(this);
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole") &&
                            ChangeTracker.OriginalValues["Borehole"] == Borehole)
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
        #endregion // Fixup Borehole
		#region private fixup properties CasingConnection
        // <summary>
        /// FIX UP CasingConnection
        /// </summary>
        private void FixupCasingConnection(CasingConnection previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (CasingConnection != null) 
            {
                CasingConnection.DrillCasings.Add(this);
                CasingConnectionId = CasingConnection.Id;
            }
            else if (!skipKeys)
            {
                CasingConnectionId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CasingConnection") &&
                            ChangeTracker.OriginalValues["CasingConnection"] == CasingConnection)
                {
                    ChangeTracker.OriginalValues.Remove("CasingConnection");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("CasingConnection", previousValue);
                }
                if (CasingConnection != null && !CasingConnection.ChangeTracker.ChangeTrackingEnabled)
                {
                    CasingConnection.StartTracking();
                }
            }
        }
        #endregion // Fixup CasingConnection
		#region private fixup properties CasingGrade
        // <summary>
        /// FIX UP CasingGrade
        /// </summary>
        private void FixupCasingGrade(CasingGrade previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (CasingGrade != null) 
            {
                CasingGrade.DrillCasings.Add(this);
                CasingGradeId = CasingGrade.Id;
            }
            else if (!skipKeys)
            {
                CasingGradeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CasingGrade") &&
                            ChangeTracker.OriginalValues["CasingGrade"] == CasingGrade)
                {
                    ChangeTracker.OriginalValues.Remove("CasingGrade");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("CasingGrade", previousValue);
                }
                if (CasingGrade != null && !CasingGrade.ChangeTracker.ChangeTrackingEnabled)
                {
                    CasingGrade.StartTracking();
                }
            }
        }
        #endregion // Fixup CasingGrade
		#region private fixup properties CasingType
        // <summary>
        /// FIX UP CasingType
        /// </summary>
        private void FixupCasingType(CasingType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (CasingType != null) 
            {
                CasingType.DrillCasings.Add(this);
                CasingTypeId = CasingType.Id;
            }
            else if (!skipKeys)
            {
                CasingTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CasingType") &&
                            ChangeTracker.OriginalValues["CasingType"] == CasingType)
                {
                    ChangeTracker.OriginalValues.Remove("CasingType");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("CasingType", previousValue);
                }
                if (CasingType != null && !CasingType.ChangeTracker.ChangeTrackingEnabled)
                {
                    CasingType.StartTracking();
                }
            }
        }
        #endregion // Fixup CasingType
		#region private fixup properties FormationName
        // <summary>
        /// FIX UP FormationName
        /// </summary>
        private void FixupFormationName(FormationName previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (FormationName != null) 
            {
                FormationName.DrillCasings.Add(this);
                FormationNameId = FormationName.Id;
            }
            else if (!skipKeys)
            {
                FormationNameId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FormationName") &&
                            ChangeTracker.OriginalValues["FormationName"] == FormationName)
                {
                    ChangeTracker.OriginalValues.Remove("FormationName");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("FormationName", previousValue);
                }
                if (FormationName != null && !FormationName.ChangeTracker.ChangeTrackingEnabled)
                {
                    FormationName.StartTracking();
                }
            }
        }
        #endregion // Fixup FormationName
		#region private fixup properties CompanyName
        // <summary>
        /// FIX UP CompanyName
        /// </summary>
        private void FixupCompanyName(CompanyName previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.DrillCasings.Remove(this);
            }
            if (CompanyName != null) 
            {
                CompanyName.DrillCasings.Add(this);
                CompanyNameId = CompanyName.Id;
            }
            else if (!skipKeys)
            {
                CompanyNameId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CompanyName") &&
                            ChangeTracker.OriginalValues["CompanyName"] == CompanyName)
                {
                    ChangeTracker.OriginalValues.Remove("CompanyName");
                }
                else 
                {
                    ChangeTracker.RecordOriginalValue("CompanyName", previousValue);
                }
                if (CompanyName != null && !CompanyName.ChangeTracker.ChangeTrackingEnabled)
                {
                    CompanyName.StartTracking();
                }
            }
        }
        #endregion // Fixup CompanyName
		#endregion

        #region IsNaturalKeyModified
        internal override bool IsNaturalKeyModified()
		{
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
        #endregion // IsNaturalKeyModified
		
		#region IsNaturalKeyValid
        internal override bool IsNaturalKeyValid()
        {
			naturalKeyError = "";
			if (!CheckStartAndEndDepthCannotBothBeNull("DrillCasing", StartDepth, EndDepth)) {return false;}
			if (!ValidateNaturalKey("DrillCasing.BoreholeId",BoreholeId)){return false;}
			return true;
		}
        #endregion // IsNaturalKeyValid
		#region IsNaturalKeyRequiredValid
		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>{			
			{"BoreholeId", true},
			{"StartDepth", false},
			{"EndDepth", false},
		};
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        #endregion // IsNaturalKeyRequiredValid
		
		#region CompositeKeyAsString
		internal override string GetCompositekeysString()
        {
			var stringBuilder = new StringBuilder();
			var seperator = "";
			stringBuilder.Append(seperator);
			if(BoreholeId.IsNotNull()) stringBuilder.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
			seperator = ":";
			stringBuilder.Append(seperator);
			if(StartDepth.IsNotNull()) stringBuilder.Append(StartDepth.GetValueOrDefault().ToString("0.##",CultureInfo.InvariantCulture));
			seperator = ":";
			stringBuilder.Append(seperator);
			if(EndDepth.IsNotNull()) stringBuilder.Append(EndDepth.GetValueOrDefault().ToString("0.##",CultureInfo.InvariantCulture));
			seperator = ":";
			return stringBuilder.ToString();
        }
        #endregion
		
        #region CompositeKeys
        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> { "BoreholeId", "StartDepth", "EndDepth" });
            }
        }
        #endregion // CompositeKeys
		#region SetIdAndUpdateItsAssociationReferenceId
        /// <summary>
        /// Sets an entity id; needed if entity needs temporary unique id before SaveChanges
        /// </summary>
        /// <param name="id">Id for the entity.  </param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int  id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion // SetIdAndUpdateItsAssociationReferenceId
		
        #region Validate
		internal void ValidateEntity()
        {
            OnStartDepthChanging(StartDepth);
            OnEndDepthChanging(EndDepth);
            OnCasingSizeChanging(CasingSize);
            OnNominalWeightChanging(NominalWeight);
            OnMultiStageToolDepthChanging(MultiStageToolDepth);
            OnCementAmountChanging(CementAmount);
            OnHoleSizeChanging(HoleSize);
            OnTopOfCementChanging(TopOfCement);
            OnSlurryVolumeChanging(SlurryVolume);
            OnLeakoffTestWeightChanging(LeakoffTestWeight);
            OnCasingInnerDiameterChanging(CasingInnerDiameter);
            OnCasingDriftDiameterChanging(CasingDriftDiameter);
		}
        #endregion //Validate
		#region GetEntityQueryTableName
        internal override string EntityQueryTableName { get { return "T_BHEDrillCasing"; } }
        #endregion // DBTableName
		#region GetEntityQueryOracleTableName
        internal override string EntityQueryOracleTableName { get { return "T_BHEDRILLCASING"; } }
        #endregion // DBOracleTableName
		#region  DB Attribute
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>{			
			{ "Comment", "TextBody"},
			{ "CasingDriftDiameter", "CasingDriftDia"},
			{ "CasingInnerDiameter", "CasingIDDia"},
			{ "LeakoffTestWeight", "LeakoffTestWt"},
			{ "CasingConnectionId", "CasingConnectionID"},
			{ "MultiStageToolDepth", "MultiStgToolDepth"},
			{ "CompanyNameId", "CompanyID"},
			{ "CasingGradeId", "CasingGradeID"},
			{ "CasingTypeId", "CasingTypeID"},
			{ "FormationNameId", "FormationNameID"},
			{ "BoreholeId", "BoreholeID"},
			{ "Id", "ID"},
			{ "SlurryVolume", "SlurryVolume"},
			{ "TopOfCement", "TopOfCement"},
			{ "HoleSize", "HoleSize"},
			{ "CementAmount", "CementAmount"},
			{ "CementType", "CementType"},
			{ "NominalWeight", "NominalWeight"},
			{ "Summary", "Summary"},
			{ "EndDate", "EventDateEnd"},
			{ "StartDate", "EventDateBegin"},
			{ "CasingSize", "CasingSize"},
			{ "EndDepth", "EndDepth"},
			{ "StartDepth", "StartDepth"},
			{ "CreateById", "CreateByID"},
			{ "CreateDate", "CreateDate"},
			{ "LastModifyById", "LastModifyByID"},
			{ "LastModifyDate", "LastModifyDate"}
		};
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get {
				return _dBAttributeColumnPairs;
			}
        }
        #endregion // DBAttribute
        #region CreateDataReader
        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (entities.Select(e => e as DrillCasing).ToList()).AsDataReader();
        }
        #endregion // CreateDataReader
		#region Remove Modified NavigationPropertyFrom ModifiedList
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
		  if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
          {
              ChangeTracker.OriginalValues.Remove("Borehole");
          }
		  if (ChangeTracker.OriginalValues.ContainsKey("CasingConnection"))
          {
              ChangeTracker.OriginalValues.Remove("CasingConnection");
          }
		  if (ChangeTracker.OriginalValues.ContainsKey("CasingGrade"))
          {
              ChangeTracker.OriginalValues.Remove("CasingGrade");
          }
		  if (ChangeTracker.OriginalValues.ContainsKey("CasingType"))
          {
              ChangeTracker.OriginalValues.Remove("CasingType");
          }
		  if (ChangeTracker.OriginalValues.ContainsKey("FormationName"))
          {
              ChangeTracker.OriginalValues.Remove("FormationName");
          }
		  if (ChangeTracker.OriginalValues.ContainsKey("CompanyName"))
          {
              ChangeTracker.OriginalValues.Remove("CompanyName");
          }
        }
        #endregion // Remove Modified FKNavigationProperty From ModifiedList
        #region UpdateEntitysFromDb
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,List<CallemexEntity> entities, int currentAuthorId)
        {
             if (entities == null || entities.Count() == 0 || pocoContext == null) { return; }

             var ids = entities.Select(e => e.Id).ToList();
             var dbQuery = pocoContext.DrillCasingSet.AsNoTracking().WhereIn(e => e.Id, ids);
             var dbEntities = dbQuery.ToDictionary(e => e.Id);
             var ids2 = dbQuery.Select(e => e.Id).ToList();

             foreach (DrillCasing entity in entities)
             {
                    if (!IdDoesNotExistsInDatabase(ids2, entity))
                    {
                        //This means that entities is still in the database
                        var poco = dbEntities[entity.Id];

                        entity.StopTracking();
                        entity.BulkActions |= BulkActionFlags.BulkLoad;

                        entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                        entity.RemoveModifiedNavigationPropertyFromModifiedList();
                        entity.StartTracking();
                    }
             }
        }
        #endregion // UpdateEntitysFromDb

		#region IEntityWithAuditUserInfo
		
		void IEntityWithAuditUserInfo.SetLastModifyById(int id) 
		{ 
			this.LastModifyById = id; 
		}


        #endregion //IEntityWithAuditUserInfo
		
        #region Properties Name
        /// <summary>
        /// Holds the properties name
        /// </summary>
        public static class PropertyName
        {

			public const string Id = "Id"; 
			public const string BoreholeId = "BoreholeId"; 
			public const string StartDepth = "StartDepth"; 
			public const string EndDepth = "EndDepth"; 
			public const string CasingSize = "CasingSize"; 
			public const string StartDate = "StartDate"; 
			public const string EndDate = "EndDate"; 
			public const string Summary = "Summary"; 
			public const string FormationNameId = "FormationNameId"; 
			public const string CasingTypeId = "CasingTypeId"; 
			public const string CasingGradeId = "CasingGradeId"; 
			public const string NominalWeight = "NominalWeight"; 
			public const string CompanyNameId = "CompanyNameId"; 
			public const string MultiStageToolDepth = "MultiStageToolDepth"; 
			public const string CementType = "CementType"; 
			public const string CementAmount = "CementAmount"; 
			public const string HoleSize = "HoleSize"; 
			public const string TopOfCement = "TopOfCement"; 
			public const string SlurryVolume = "SlurryVolume"; 
			public const string CasingConnectionId = "CasingConnectionId"; 
			public const string LeakoffTestWeight = "LeakoffTestWeight"; 
			public const string CasingInnerDiameter = "CasingInnerDiameter"; 
			public const string CasingDriftDiameter = "CasingDriftDiameter"; 
			public const string Comment = "Comment"; 
			public const string CreateById = "CreateById"; 
			public const string CreateDate = "CreateDate"; 
			public const string LastModifyById = "LastModifyById"; 
			public const string LastModifyDate = "LastModifyDate"; 

			public static Collection<string> NaturalKeyPropertyNames = new  Collection<string>(new List<string>{ 
			"BoreholeId", 
			"StartDepth", 
			"EndDepth", 
			 });
        }
        #endregion // Properties Name
    }
}

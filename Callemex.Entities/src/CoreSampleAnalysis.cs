using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Runtime.Serialization;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Entities.Properties;
using Callemex.Entities.UtilityFunctions;
using System.Collections.Specialized;

namespace Callemex.Entities
{
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A0000F-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A0000F-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(CoreAnalysis))]
    [KnownType(typeof(CoreSampleDescription))]
    [DataContract(IsReference = true)]
    public class CoreSampleAnalysis : CallemexEntity, global::Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
		#region Accessor Methods

		internal global::GARRALIN.Kingdom.POCO.CoreSampleAnalysis PocoInstance; 
		static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
		{
			 { PropertyName.CoreAnalysisId, true },
			 { PropertyName.SampleNumber, true },
		};
		public static class PropertyName
		{
			 public const string Id = "Id";
			 public const string CoreAnalysisId = "CoreAnalysisId";
			 public const string SampleNumber = "SampleNumber";
			 public const string AnalysisNumber = "AnalysisNumber";
			 public const string BDensity = "BDensity";
			 public const string BVolume = "BVolume";
			 public const string BWaterSaturation = "BWaterSaturation";
			 public const string BGasSaturation = "BGasSaturation";
			 public const string BOilSaturation = "BOilSaturation";
			 public const string Cec = "Cec";
			 public const string Porosity = "Porosity";
			 public const string IrrWaterSaturation = "IrrWaterSaturation";
			 public const string ResWaterSaturation = "ResWaterSaturation";
			 public const string ResOilSaturation = "ResOilSaturation";
			 public const string ResGasSaturation = "ResGasSaturation";
			 public const string GrainDensity = "GrainDensity";
			 public const string EffectivePorosity = "EffectivePorosity";
			 public const string HeliumPorosity = "HeliumPorosity";
			 public const string KVertical = "KVertical";
			 public const string KVerticalUnits = "KVerticalUnits";
			 public const string KVerticalQuality = "KVerticalQuality";
			 public const string KMaxHorizontal = "KMaxHorizontal";
			 public const string KHorizontal90 = "KHorizontal90";
			 public const string ConfSaturationPSI = "ConfSaturationPSI";
			 public const string ConfPermeabilityPSI = "ConfPermeabilityPSI";
			 public const string ConfPorosityPSI = "ConfPorosityPSI";
			 public const string WResistivity = "WResistivity";
			 public const string WResistivityTemperature = "WResistivityTemperature";
			 public const string WResistivityIndex = "WResistivityIndex";
			 public const string SkinFactor = "SkinFactor";
			 public const string KlinKVert = "KlinKVert";
			 public const string KlinKHorz = "KlinKHorz";
			 public const string KlinKMax = "KlinKMax";
			 public const string KlinK90 = "KlinK90";
			 public const string Notes = "Notes";
			 public const string KHorizontal = "KHorizontal";
			 public const string CreateById = "CreateById";
			 public const string CreateDate = "CreateDate";
			 public const string LastModifyById = "LastModifyById";
			 public const string LastModifyDate = "LastModifyDate";
			 public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { CoreAnalysisId, SampleNumber});
			  
		}

        /// <summary>
        /// This is an overridden method from the base class that will create a new instance of ISelectedKingdomQueryable
        /// for the purpose of navigating the Parent.Child[n]-Child[n-1]...Child[0] relationship to fetch specified field.
        /// </summary>
        /// <typeparam name="TEntity"> This is the type of the entity the query is being executed against i.e. the Parent typename.</typeparam>
        /// <typeparam name="TResult"> This is the data type of the field being returned in the query itself i.e. the Child[nth].fieldname TYPE. </typeparam>
        /// <param name="kingdomQueryable">An instance of KingdomQueryable that will be used to determine
        /// *how* the original query will be either executed in memory or as sql.</param>
        /// <param name="originalExpression">An expression that represents the original selected 
        /// field that the calling LINQ statement will be selecting.</param>
        /// <param name="currentAuthorId">The id of the current author, will be used to filter any
        /// query executed</param>
        /// <returns>An instance of ISelectedKingdomQueryable</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreSampleAnalysis, global::GARRALIN.Kingdom.POCO.CoreSampleAnalysis, TResult>(kingdomQueryable as IKingdomQueryable<CoreSampleAnalysis>, originalExpression as Expression<Func<CoreSampleAnalysis, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<CoreSampleAnalysis, TEntity>> exp = null;
            return new SelectedKingdomQueryable<CoreSampleAnalysis, global::GARRALIN.Kingdom.POCO.CoreSampleAnalysis, TEntity>(kingdomQueryable as IKingdomQueryable<CoreSampleAnalysis>, exp, currentAuthorId);
        }

		public CoreSampleAnalysis()
		{
            InitializeNewEntity();
		}

		void InitializeNewEntity()
		{
			this.PocoInstance = new global::GARRALIN.Kingdom.POCO.CoreSampleAnalysis();
            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		internal CoreSampleAnalysis(global::GARRALIN.Kingdom.POCO.CoreSampleAnalysis poco)
		{
			this.PocoInstance = poco;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		public CoreSampleAnalysis(CRUDOption option)
		{
			InitializeNewEntity();
            EntityCRUDOption = option;
		}

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        /// <summary>
        /// ReferenceId
        /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int CoreAnalysisId
		{
			get
			{
                return GetPropertyValue<int>(PropertyName.CoreAnalysisId, PocoInstance.CoreAnalysisId);
			}
			set
			{
                _dbCompositeKeysString = null;
				ValidateIntReferenceIdProperty(PropertyName.CoreAnalysisId, CoreAnalysisId, value, PocoInstance.CoreAnalysisId, SetPocoCoreAnalysisId, newValue => { return; }, () => { return; }, newValue => { ResetCoreAnalysis(newValue); });
			}
		}

		void SetPocoCoreAnalysisId(int newValue) { PocoInstance.CoreAnalysisId = newValue; }

		void ResetCoreAnalysis(int newValue)
		{
            if (IsDeserializing)
                return;
			if (CoreAnalysis != null && CoreAnalysis.Id != newValue)
			{
				if (CoreAnalysis.Id > 0 || !newValue.IsNull())
					this.CoreAnalysis = null;
			}
		}

        /// <summary>
        /// Natural Key
        /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string SampleNumber
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.SampleNumber, this.PocoInstance.SampleNumber);
			}
			set
			{
                _dbCompositeKeysString = null;
				ValidateStringProperty(PropertyName.SampleNumber, SampleNumber, value, PocoInstance.SampleNumber, IsNaturalKeyRequired(PropertyName.SampleNumber), 255, false, SetPocoSampleNumber, newValue => { OnSampleNumberChanging(newValue); }, () => { return; });
			}
		}

		void OnSampleNumberChanging(string value)
		{
			CommonUtilites.ValidateCannotBeNullEmptyWhiteSpace(value, "Sample number");
		}

		void SetPocoSampleNumber(string newValue) { this.PocoInstance.SampleNumber = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> AnalysisNumber
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<int>>(PropertyName.AnalysisNumber, this.PocoInstance.AnalysisNumber);
			}
			set
			{
				ValidateIntNonReferenceIdProperty(PropertyName.AnalysisNumber, AnalysisNumber, value, PocoInstance.AnalysisNumber, SetPocoAnalysisNumber, newValue => OnAnalysisNumberChanging(newValue), () => { return; });
			}
		}

		void OnAnalysisNumberChanging(global::System.Nullable<int> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Analysis number");
		}

		void SetPocoAnalysisNumber(global::System.Nullable<int> newValue) { this.PocoInstance.AnalysisNumber = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> BDensity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.BDensity, this.PocoInstance.BDensity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.BDensity, BDensity, value, PocoInstance.BDensity, SetPocoBDensity, newValue => OnBDensityChanging(newValue), () => { return; });
			}
		}

		void OnBDensityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "B Density");
		}

		void SetPocoBDensity(global::System.Nullable<double> newValue) { this.PocoInstance.BDensity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> BVolume
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.BVolume, this.PocoInstance.BVolume);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.BVolume, BVolume, value, PocoInstance.BVolume, SetPocoBVolume, newValue => OnBVolumeChanging(newValue), () => { return; });
			}
		}

		void OnBVolumeChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "B Volume");
		}

		void SetPocoBVolume(global::System.Nullable<double> newValue) { this.PocoInstance.BVolume = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> BWaterSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.BWaterSaturation, this.PocoInstance.BWaterSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.BWaterSaturation, BWaterSaturation, value, PocoInstance.BWaterSaturation, SetPocoBWaterSaturation, newValue => OnBWaterSaturationChanging(newValue), () => { return; });
			}
		}

		void OnBWaterSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "B Water saturation");
		}

		void SetPocoBWaterSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.BWaterSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> BGasSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.BGasSaturation, this.PocoInstance.BGasSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.BGasSaturation, BGasSaturation, value, PocoInstance.BGasSaturation, SetPocoBGasSaturation, newValue => OnBGasSaturationChanging(newValue), () => { return; });
			}
		}

		void OnBGasSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "B Gas saturation");
		}

		void SetPocoBGasSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.BGasSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> BOilSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.BOilSaturation, this.PocoInstance.BOilSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.BOilSaturation, BOilSaturation, value, PocoInstance.BOilSaturation, SetPocoBOilSaturation, newValue => OnBOilSaturationChanging(newValue), () => { return; });
			}
		}

		void OnBOilSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "B Oil saturation");
		}

		void SetPocoBOilSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.BOilSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> Cec
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.Cec, this.PocoInstance.Cec);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.Cec, Cec, value, PocoInstance.Cec, SetPocoCec, newValue => OnCecChanging(newValue), () => { return; });
			}
		}

		void OnCecChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Cec");
		}

		void SetPocoCec(global::System.Nullable<double> newValue) { this.PocoInstance.Cec = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> Porosity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.Porosity, this.PocoInstance.Porosity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.Porosity, Porosity, value, PocoInstance.Porosity, SetPocoPorosity, newValue => OnPorosityChanging(newValue), () => { return; });
			}
		}

		void OnPorosityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Porosity");
		}

		void SetPocoPorosity(global::System.Nullable<double> newValue) { this.PocoInstance.Porosity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> IrrWaterSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.IrrWaterSaturation, this.PocoInstance.IrrWaterSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.IrrWaterSaturation, IrrWaterSaturation, value, PocoInstance.IrrWaterSaturation, SetPocoIrrWaterSaturation, newValue => OnIrrWaterSaturationChanging(newValue), () => { return; });
			}
		}

		void OnIrrWaterSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Irr water saturation");
		}

		void SetPocoIrrWaterSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.IrrWaterSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ResWaterSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ResWaterSaturation, this.PocoInstance.ResWaterSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ResWaterSaturation, ResWaterSaturation, value, PocoInstance.ResWaterSaturation, SetPocoResWaterSaturation, newValue => OnResWaterSaturationChanging(newValue), () => { return; });
			}
		}

		void OnResWaterSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Res water saturation");
		}

		void SetPocoResWaterSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.ResWaterSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ResOilSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ResOilSaturation, this.PocoInstance.ResOilSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ResOilSaturation, ResOilSaturation, value, PocoInstance.ResOilSaturation, SetPocoResOilSaturation, newValue => OnResOilSaturationChanging(newValue), () => { return; });
			}
		}

		void OnResOilSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Res oil saturation");
		}

		void SetPocoResOilSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.ResOilSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ResGasSaturation
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ResGasSaturation, this.PocoInstance.ResGasSaturation);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ResGasSaturation, ResGasSaturation, value, PocoInstance.ResGasSaturation, SetPocoResGasSaturation, newValue => OnResGasSaturationChanging(newValue), () => { return; });
			}
		}

		void OnResGasSaturationChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Res gas saturation");
		}

		void SetPocoResGasSaturation(global::System.Nullable<double> newValue) { this.PocoInstance.ResGasSaturation = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> GrainDensity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.GrainDensity, this.PocoInstance.GrainDensity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.GrainDensity, GrainDensity, value, PocoInstance.GrainDensity, SetPocoGrainDensity, newValue => OnGrainDensityChanging(newValue), () => { return; });
			}
		}

		void OnGrainDensityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Grain density");
		}

		void SetPocoGrainDensity(global::System.Nullable<double> newValue) { this.PocoInstance.GrainDensity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> EffectivePorosity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.EffectivePorosity, this.PocoInstance.EffectivePorosity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.EffectivePorosity, EffectivePorosity, value, PocoInstance.EffectivePorosity, SetPocoEffectivePorosity, newValue => OnEffectivePorosityChanging(newValue), () => { return; });
			}
		}

		void OnEffectivePorosityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Effective porosity");
		}

		void SetPocoEffectivePorosity(global::System.Nullable<double> newValue) { this.PocoInstance.EffectivePorosity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> HeliumPorosity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.HeliumPorosity, this.PocoInstance.HeliumPorosity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.HeliumPorosity, HeliumPorosity, value, PocoInstance.HeliumPorosity, SetPocoHeliumPorosity, newValue => OnHeliumPorosityChanging(newValue), () => { return; });
			}
		}

		void OnHeliumPorosityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Helium porosity");
		}

		void SetPocoHeliumPorosity(global::System.Nullable<double> newValue) { this.PocoInstance.HeliumPorosity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KVertical
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KVertical, this.PocoInstance.KVertical);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KVertical, KVertical, value, PocoInstance.KVertical, SetPocoKVertical, newValue => OnKVerticalChanging(newValue), () => { return; });
			}
		}

		void OnKVerticalChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "K Vertical");
		}

		void SetPocoKVertical(global::System.Nullable<double> newValue) { this.PocoInstance.KVertical = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string KVerticalUnits
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.KVerticalUnits, this.PocoInstance.KVerticalUnits);
			}
			set
			{
				ValidateStringProperty(PropertyName.KVerticalUnits, KVerticalUnits, value, PocoInstance.KVerticalUnits, true, 255, false, SetPocoKVerticalUnits, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoKVerticalUnits(string newValue) { this.PocoInstance.KVerticalUnits = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KVerticalQuality
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KVerticalQuality, this.PocoInstance.KVerticalQuality);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KVerticalQuality, KVerticalQuality, value, PocoInstance.KVerticalQuality, SetPocoKVerticalQuality, newValue => OnKVerticalQualityChanging(newValue), () => { return; });
			}
		}

		void OnKVerticalQualityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "K Vertical quality");
		}

		void SetPocoKVerticalQuality(global::System.Nullable<double> newValue) { this.PocoInstance.KVerticalQuality = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KMaxHorizontal
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KMaxHorizontal, this.PocoInstance.KMaxHorizontal);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KMaxHorizontal, KMaxHorizontal, value, PocoInstance.KMaxHorizontal, SetPocoKMaxHorizontal, newValue => OnKMaxHorizontalChanging(newValue), () => { return; });
			}
		}

		void OnKMaxHorizontalChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "K Max horizontal");
		}

		void SetPocoKMaxHorizontal(global::System.Nullable<double> newValue) { this.PocoInstance.KMaxHorizontal = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KHorizontal90
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KHorizontal90, this.PocoInstance.KHorizontal90);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KHorizontal90, KHorizontal90, value, PocoInstance.KHorizontal90, SetPocoKHorizontal90, newValue => OnKHorizontal90Changing(newValue), () => { return; });
			}
		}

		void OnKHorizontal90Changing(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "K Horizontal 90");
		}

		void SetPocoKHorizontal90(global::System.Nullable<double> newValue) { this.PocoInstance.KHorizontal90 = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ConfSaturationPSI
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ConfSaturationPSI, this.PocoInstance.ConfSaturationPSI);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ConfSaturationPSI, ConfSaturationPSI, value, PocoInstance.ConfSaturationPSI, SetPocoConfSaturationPSI, newValue => OnConfSaturationPSIChanging(newValue), () => { return; });
			}
		}

		void OnConfSaturationPSIChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Conf saturation PSI");
		}

		void SetPocoConfSaturationPSI(global::System.Nullable<double> newValue) { this.PocoInstance.ConfSaturationPSI = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ConfPermeabilityPSI
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ConfPermeabilityPSI, this.PocoInstance.ConfPermeabilityPSI);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ConfPermeabilityPSI, ConfPermeabilityPSI, value, PocoInstance.ConfPermeabilityPSI, SetPocoConfPermeabilityPSI, newValue => OnConfPermeabilityPSIChanging(newValue), () => { return; });
			}
		}

		void OnConfPermeabilityPSIChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Conf permeability PSI");
		}

		void SetPocoConfPermeabilityPSI(global::System.Nullable<double> newValue) { this.PocoInstance.ConfPermeabilityPSI = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> ConfPorosityPSI
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.ConfPorosityPSI, this.PocoInstance.ConfPorosityPSI);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.ConfPorosityPSI, ConfPorosityPSI, value, PocoInstance.ConfPorosityPSI, SetPocoConfPorosityPSI, newValue => OnConfPorosityPSIChanging(newValue), () => { return; });
			}
		}

		void OnConfPorosityPSIChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Conf porosity PSI");
		}

		void SetPocoConfPorosityPSI(global::System.Nullable<double> newValue) { this.PocoInstance.ConfPorosityPSI = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> WResistivity
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.WResistivity, this.PocoInstance.WResistivity);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.WResistivity, WResistivity, value, PocoInstance.WResistivity, SetPocoWResistivity, newValue => OnWResistivityChanging(newValue), () => { return; });
			}
		}

		void OnWResistivityChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "W Resistivity");
		}

		void SetPocoWResistivity(global::System.Nullable<double> newValue) { this.PocoInstance.WResistivity = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> WResistivityTemperature
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.WResistivityTemperature, this.PocoInstance.WResistivityTemperature);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.WResistivityTemperature, WResistivityTemperature, value, PocoInstance.WResistivityTemperature, SetPocoWResistivityTemperature, newValue => OnWResistivityTemperatureChanging(newValue), () => { return; });
			}
		}

		void OnWResistivityTemperatureChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "W Resistivity temperature");
		}

		void SetPocoWResistivityTemperature(global::System.Nullable<double> newValue) { this.PocoInstance.WResistivityTemperature = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> WResistivityIndex
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.WResistivityIndex, this.PocoInstance.WResistivityIndex);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.WResistivityIndex, WResistivityIndex, value, PocoInstance.WResistivityIndex, SetPocoWResistivityIndex, newValue => OnWResistivityIndexChanging(newValue), () => { return; });
			}
		}

		void OnWResistivityIndexChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "W Resistivity index");
		}

		void SetPocoWResistivityIndex(global::System.Nullable<double> newValue) { this.PocoInstance.WResistivityIndex = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> SkinFactor
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.SkinFactor, this.PocoInstance.SkinFactor);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.SkinFactor, SkinFactor, value, PocoInstance.SkinFactor, SetPocoSkinFactor, newValue => OnSkinFactorChanging(newValue), () => { return; });
			}
		}

		void OnSkinFactorChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Skin factor");
		}

		void SetPocoSkinFactor(global::System.Nullable<double> newValue) { this.PocoInstance.SkinFactor = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KlinKVert
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KlinKVert, this.PocoInstance.KlinKVert);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KlinKVert, KlinKVert, value, PocoInstance.KlinKVert, SetPocoKlinKVert, newValue => OnKlinKVertChanging(newValue), () => { return; });
			}
		}

		void OnKlinKVertChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Klin KVert");
		}

		void SetPocoKlinKVert(global::System.Nullable<double> newValue) { this.PocoInstance.KlinKVert = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KlinKHorz
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KlinKHorz, this.PocoInstance.KlinKHorz);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KlinKHorz, KlinKHorz, value, PocoInstance.KlinKHorz, SetPocoKlinKHorz, newValue => OnKlinKHorzChanging(newValue), () => { return; });
			}
		}

		void OnKlinKHorzChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Klin KHorz");
		}

		void SetPocoKlinKHorz(global::System.Nullable<double> newValue) { this.PocoInstance.KlinKHorz = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KlinKMax
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KlinKMax, this.PocoInstance.KlinKMax);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KlinKMax, KlinKMax, value, PocoInstance.KlinKMax, SetPocoKlinKMax, newValue => OnKlinKMaxChanging(newValue), () => { return; });
			}
		}

		void OnKlinKMaxChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Klin KMax");
		}

		void SetPocoKlinKMax(global::System.Nullable<double> newValue) { this.PocoInstance.KlinKMax = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KlinK90
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KlinK90, this.PocoInstance.KlinK90);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KlinK90, KlinK90, value, PocoInstance.KlinK90, SetPocoKlinK90, newValue => OnKlinK90Changing(newValue), () => { return; });
			}
		}

		void OnKlinK90Changing(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Klin K90");
		}

		void SetPocoKlinK90(global::System.Nullable<double> newValue) { this.PocoInstance.KlinK90 = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Notes
		{
			get
			{
                return GetPropertyValue<string>(PropertyName.Notes, this.PocoInstance.Notes);
			}
			set
			{
				ValidateStringProperty(PropertyName.Notes, Notes, value, PocoInstance.Notes, true, 255, false, SetPocoNotes, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoNotes(string newValue) { this.PocoInstance.Notes = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<double> KHorizontal
		{
			get
			{
                return GetPropertyValue<global::System.Nullable<double>>(PropertyName.KHorizontal, this.PocoInstance.KHorizontal);
			}
			set
			{
				ValidateNullableDoubleProperty(false, PropertyName.KHorizontal, KHorizontal, value, PocoInstance.KHorizontal, SetPocoKHorizontal, newValue => OnKHorizontalChanging(newValue), () => { return; });
			}
		}

		void OnKHorizontalChanging(global::System.Nullable<double> value)
		{
			CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "K Horizontal");
		}

		void SetPocoKHorizontal(global::System.Nullable<double> newValue) { this.PocoInstance.KHorizontal = newValue; }

		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> CreateById
		{
			get
			{
                return GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
			}
			internal set
			{
				ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoCreateById(global::System.Nullable<int> newValue) { this.PocoInstance.CreateById = newValue; }

        /// <summary>
        /// The date/time the record was created.
        /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> CreateDate
		{
			get
			{
                return GetPropertyValue(PropertyName.CreateDate, this.PocoInstance.CreateDate);
			}
			internal set
			{
				ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoCreateDate(global::System.Nullable<global::System.DateTime> newValue) { this.PocoInstance.CreateDate = newValue; }



        /// <summary>
        /// The ID of the last user to modify the object.
        /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<int> LastModifyById
		{
			get
			{
                return GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
			}
			internal set
			{
				ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoLastModifyById(global::System.Nullable<int> newValue) { this.PocoInstance.LastModifyById = newValue; }

        /// <summary>
        /// The date/time of the last modification.
        /// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> LastModifyDate
		{
			get
			{
                return GetPropertyValue(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
			}
			internal set
			{
				ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { return; }, () => { return; });
			}
		}

		void SetPocoLastModifyDate(global::System.Nullable<global::System.DateTime> newValue) { this.PocoInstance.LastModifyDate = newValue; }

		#endregion

		#region Navigation Properties

        CoreAnalysis _coreAnalysis;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public  CoreAnalysis CoreAnalysis
		{
			get
			{
                if (_coreAnalysis == null && this.PocoInstance.CoreAnalysis != null)
                {
                    _coreAnalysis = ExtensionMethods.GetOrCreateEntity<CoreAnalysis>(this.PocoInstance.CoreAnalysis);
                }
                return _coreAnalysis;
            }
            set
            {
                
                if (this.CoreAnalysis != value || value == null)
                {
                    var previousValue = _coreAnalysis;
                    _coreAnalysis = value;
                    this.PocoInstance.CoreAnalysis = value == null ? null : value.PocoInstance;
                    FixupCoreAnalysis(previousValue);                 
                    OnNavigationPropertyChanged("CoreAnalysis");
                }
            }		
		}

        TrackableCollection<CoreSampleDescription> _coreSampleDescriptions;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
		public  TrackableCollection<CoreSampleDescription> CoreSampleDescriptions
		{
			get
			{
                if (_coreSampleDescriptions == null)
                {
                    _coreSampleDescriptions = new TrackableCollection<CoreSampleDescription>();
                    foreach (var item in PocoInstance.CoreSampleDescriptions)
                    {
                        _coreSampleDescriptions.Add(ExtensionMethods.GetOrCreateEntity<CoreSampleDescription>(item));
                    }
                    _coreSampleDescriptions.CollectionChanged += FixupCoreSampleDescriptions;
                }
                return _coreSampleDescriptions;
            }		
		}
		
		#endregion

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) return new Collection<CallemexEntity>();
            var entities = new Collection<CallemexEntity>();
            foreach(var id in ids)
            { entities.Add(CreateEntityAsDeleted(id)); }
            return entities;
        }

        internal static CoreSampleAnalysis CreateEntityAsDeleted(int id)
        {
            var entity = new CoreSampleAnalysis { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get { return "CoreSampleAnalysisSet"; }
        }

        #region Check For Navigation Properties

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
				 if (this.CoreAnalysis.IsNotNull()) entities.Add(this.CoreAnalysis);
                if (!CoreSampleDescriptions.IsNullOrEmpty()) entities.AddRange(CoreSampleDescriptions);
                return entities;
            }
        }

        #endregion

        #region Navigation Property service call validations

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (var entity in CoreSampleDescriptions)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
			 if (IsEntityValid)
			{
				var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				errorHandler(this, new ConstraintException(message));
			}
		}

        #endregion

        #region Cleanup

        protected override void ClearNavigationProperties()
        {
            CoreAnalysis = null;
        }

        #endregion

        #region HandleIncomingChangingItems

        void FixupCoreAnalysis(CoreAnalysis previousValue)
        {
			if (IsDeserializing)
            { return; }
            if (previousValue != null)
            {
                previousValue.CoreSampleAnalyses.Remove(this);
            }            
            if (CoreAnalysis != null)
            {
                CoreAnalysis.CoreSampleAnalyses.Add(this);
                CoreAnalysisId = CoreAnalysis.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CoreAnalysis")
                    && (ChangeTracker.OriginalValues["CoreAnalysis"] == CoreAnalysis))
                {
                    ChangeTracker.OriginalValues.Remove("CoreAnalysis");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CoreAnalysis", previousValue);
                }
                if (CoreAnalysis != null && !CoreAnalysis.ChangeTracker.ChangeTrackingEnabled)
                {
                    CoreAnalysis.StartTracking();
                }
            }
        }

        void FixupCoreSampleDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
			if (IsDeserializing)
            { return; }
            if (e.NewItems != null)
            {  
                foreach (CoreSampleDescription item in e.NewItems)
                {
                    PocoInstance.CoreSampleDescriptions.Add(item.PocoInstance);
                    item.CoreSampleAnalysis = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }
            if (e.OldItems != null)
            {
                foreach (CoreSampleDescription item in e.OldItems)
                {
                    PocoInstance.CoreSampleDescriptions.Remove(item.PocoInstance);
                    if (item.CoreSampleAnalysis == this)
                    {
                        item.CoreSampleAnalysis = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }
        }
        #endregion
		
        internal override bool IsNaturalKeyModified()
		{
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
		
		internal override bool IsNaturalKeyValid()
		{
			naturalKeyError = "";
			if (!ValidateNaturalKey("CoreSampleAnalysis.CoreAnalysisId", this.CoreAnalysisId)) return false;			if (!ValidateNaturalKey("CoreSampleAnalysis.SampleNumber", this.SampleNumber)) return false;
			return true;
		}
		
		internal override bool IsNaturalKeyRequired(string propertyName)
		{
			if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
			{ throw new InvalidOperationException("It is not valid property Name"); }
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}

		internal override string  GetCompositekeysString()
		{
			var compositekeyString = new StringBuilder();
			string delimiter = "";
			compositekeyString.Append(delimiter);
			if (CoreAnalysisId.IsNotNull()) {compositekeyString.Append(this.CoreAnalysisId.ToString(CultureInfo.InvariantCulture));}
			delimiter = ":";
			compositekeyString.Append(delimiter);
			if (SampleNumber.IsNotNull()) {compositekeyString.Append(this.SampleNumber.ToString());}
			delimiter = ":";
			return compositekeyString.ToString();
		}

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { PropertyName.CoreAnalysisId, PropertyName.SampleNumber }); }
        }


        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (CoreSampleDescription child in CoreSampleDescriptions)
            {
                child.CoreSampleAnalysisId = id;
            }
        }

		internal override string EntityQueryTableName
		{
			get { return "T_CoreSampleAnalysis"; }
        }
        internal override string EntityQueryOracleTableName
        {
            get { return "T_CORESAMPLEANALYSIS"; }
        }		

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
		{
			{ PropertyName.CoreAnalysisId, "CoreAnalysisID" },
			{ PropertyName.Id, "ID" },
			{ PropertyName.Notes, "Notes" },
			{ PropertyName.KlinK90, "KlinK90" },
			{ PropertyName.KlinKMax, "KlinKmax" },
			{ PropertyName.KlinKHorz, "KlinKhorz" },
			{ PropertyName.KlinKVert, "KlinKvert" },
			{ PropertyName.SkinFactor, "SkinFactor" },
			{ PropertyName.WResistivityIndex, "WResIndex" },
			{ PropertyName.WResistivityTemperature, "WResTemp" },
			{ PropertyName.WResistivity, "WResistivity" },
			{ PropertyName.ConfPorosityPSI, "ConfPorPsi" },
			{ PropertyName.ConfPermeabilityPSI, "ConfPermPsi" },
			{ PropertyName.ConfSaturationPSI, "ConfSatPsi" },
			{ PropertyName.KHorizontal90, "KHoriz90" },
			{ PropertyName.KHorizontal, "KHorizontal" },
			{ PropertyName.KMaxHorizontal, "KMaxHoriz" },
			{ PropertyName.KVerticalQuality, "KVertQual" },
			{ PropertyName.KVerticalUnits, "KVertUnits" },
			{ PropertyName.KVertical, "KVertical" },
			{ PropertyName.HeliumPorosity, "HeliumPoros" },
			{ PropertyName.EffectivePorosity, "EffectPoros" },
			{ PropertyName.GrainDensity, "GrainDensity" },
			{ PropertyName.ResGasSaturation, "ResGasSatur" },
			{ PropertyName.ResOilSaturation, "ResOilSatur" },
			{ PropertyName.ResWaterSaturation, "ResWSatur" },
			{ PropertyName.IrrWaterSaturation, "IrrWSatur" },
			{ PropertyName.Porosity, "Porosity" },
			{ PropertyName.Cec, "Cec" },
			{ PropertyName.BOilSaturation, "BOilSat" },
			{ PropertyName.BGasSaturation, "BGasSat" },
			{ PropertyName.BWaterSaturation, "BVolumeWaterSat" },
			{ PropertyName.BVolume, "BVolume" },
			{ PropertyName.BDensity, "BDensity" },
			{ PropertyName.AnalysisNumber, "AnalysisNumber" },
			{ PropertyName.SampleNumber, "SampleNumber" },
			{ PropertyName.CreateById, "CreateByID" },
			{ PropertyName.CreateDate, "CreateDate" },
			{ PropertyName.LastModifyById, "LastModifyByID" },
			{ PropertyName.LastModifyDate, "LastModifyDate" },
		};
		internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return entities.Select(e => e as CoreSampleAnalysis).ToList().AsDataReader();
		}
		
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			if(ChangeTracker.OriginalValues.ContainsKey("CoreAnalysis"))
			{ ChangeTracker.OriginalValues.Remove("CoreAnalysis"); }
		}
		
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null) { return; }
			var pocoEntityIds = entities.Select(e => e.Id).ToList();
			var retreivedPocoEntities = pocoContext.CoreSampleAnalysisSet
									.AsNoTracking()
									.WhereIn(e => e.Id, pocoEntityIds)
									;
			var retreivedPocoEntistyDictionary = retreivedPocoEntities.ToDictionary(e => e.Id);
			var idsOfRetreivedPocoEntities = retreivedPocoEntities.Select(e => e.Id).ToList();
			foreach (CoreSampleAnalysis entity in entities)
			{
				if (IdDoesNotExistsInDatabase(idsOfRetreivedPocoEntities, entity)) 
                {
                    continue; 
                }
                var retrievedPocoEntity = retreivedPocoEntistyDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(retrievedPocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
			}
		}

        #region Method calls by manager classes

        internal void ValidateEntity()
        {
			 OnSampleNumberChanging(SampleNumber);
			 OnAnalysisNumberChanging(AnalysisNumber);
			 OnBDensityChanging(BDensity);
			 OnBVolumeChanging(BVolume);
			 OnBWaterSaturationChanging(BWaterSaturation);
			 OnBGasSaturationChanging(BGasSaturation);
			 OnBOilSaturationChanging(BOilSaturation);
			 OnCecChanging(Cec);
			 OnPorosityChanging(Porosity);
			 OnIrrWaterSaturationChanging(IrrWaterSaturation);
			 OnResWaterSaturationChanging(ResWaterSaturation);
			 OnResOilSaturationChanging(ResOilSaturation);
			 OnResGasSaturationChanging(ResGasSaturation);
			 OnGrainDensityChanging(GrainDensity);
			 OnEffectivePorosityChanging(EffectivePorosity);
			 OnHeliumPorosityChanging(HeliumPorosity);
			 OnKVerticalChanging(KVertical);
			 OnKVerticalQualityChanging(KVerticalQuality);
			 OnKMaxHorizontalChanging(KMaxHorizontal);
			 OnKHorizontal90Changing(KHorizontal90);
			 OnConfSaturationPSIChanging(ConfSaturationPSI);
			 OnConfPermeabilityPSIChanging(ConfPermeabilityPSI);
			 OnConfPorosityPSIChanging(ConfPorosityPSI);
			 OnWResistivityChanging(WResistivity);
			 OnWResistivityTemperatureChanging(WResistivityTemperature);
			 OnWResistivityIndexChanging(WResistivityIndex);
			 OnSkinFactorChanging(SkinFactor);
			 OnKlinKVertChanging(KlinKVert);
			 OnKlinKHorzChanging(KlinKHorz);
			 OnKlinKMaxChanging(KlinKMax);
			 OnKlinK90Changing(KlinK90);
			 OnKHorizontalChanging(KHorizontal);
        }

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

        #endregion
    }
}

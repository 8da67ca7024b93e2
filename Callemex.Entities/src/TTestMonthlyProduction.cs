#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.Data;
using Callemex.Data.Objects;
using System.CodeDom.Compiler;

#endregion

namespace Callemex.Entities
{
	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00522-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00522-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class TTestMonthlyProduction : CallemexEntity, IEntityWithAuditUserInfo 
	{
	
		#region CallemexEntity DefaultCallemexKingdomQueryable
		internal GARRALIN.Kingdom.POCO.TTestMonthlyProduction PocoInstance;
		 public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
                return new SelectedKingdomQueryable<TTestMonthlyProduction, GARRALIN.Kingdom.POCO.TTestMonthlyProduction, TResult>(kingdomQueryable as IKingdomQueryable<TTestMonthlyProduction>, originalExpression as Expression<Func<TTestMonthlyProduction, TResult>>, currentAuthorId);
		}

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TTestMonthlyProduction, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TTestMonthlyProduction, GARRALIN.Kingdom.POCO.TTestMonthlyProduction, TEntity>(kingdomQueryable as IKingdomQueryable<TTestMonthlyProduction>, originalExpression, currentAuthorId);
        }
		#endregion
		
		#region Constructor methods
		/// <summary>
		/// To be used for new Kingdom entities
		/// </summary>
		private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.TTestMonthlyProduction();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		/// <summary>
		/// Create a new entity wrapper for a new Kingdom entity.
		/// </summary>
		public TTestMonthlyProduction()
		{
			InitializeNewEntity();
		}
		
		/// <summary>
		/// To be used when query existing Entity from database
		/// </summary>
		internal TTestMonthlyProduction(GARRALIN.Kingdom.POCO.TTestMonthlyProduction poco)
		{
			PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}
		
		///<summary>
		///To be used when bulk insert/update:
		///bulk update with option: update from kingdom application into our database
		///bulk insert with all options
		///</summary>
		public TTestMonthlyProduction(CRUDOption option)
		{
			InitializeNewEntity();
			EntityCRUDOption = option;
		}
		#endregion

		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return PocoInstance; }
		}
		
		#region Scalar Properties

		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.StartDepth
		/// </summary>
		[DisplayName("Start depth")]
		[DataMember]
		public double? StartDepth
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.StartDepth, PocoInstance.StartDepth);
			}
			set
			{
			    _dbCompositeKeysString = null;
			    ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth,
			                    newValue => PocoInstance.StartDepth = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.EndDepth
		/// </summary>
		[DisplayName("End depth")]
		[DataMember]
		public double? EndDepth
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.EndDepth, PocoInstance.EndDepth);
			}
			set
			{
			    _dbCompositeKeysString = null;
			    ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth,
			                    newValue => PocoInstance.EndDepth = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.BHETestHeaderID
		/// </summary>
		[DisplayName("Id of parent TestHeader entity")]
		[DataMember]
		public int ProductionTestHeaderId
		{
			get
			{
			    return (int)GetPropertyValue(PropertyName.ProductionTestHeaderId, PocoInstance.ProductionTestHeaderId);
			}
			set
			{
			    _dbCompositeKeysString = null;
			    ValidateIntNonReferenceIdProperty(PropertyName.ProductionTestHeaderId, ProductionTestHeaderId, value, PocoInstance.ProductionTestHeaderId,
			                    newValue => PocoInstance.ProductionTestHeaderId = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.ProducingType
		/// </summary>
		[DisplayName("Producing type")]
		[DataMember]
		public string ProducingType
		{
			get
			{
			    return (string)GetPropertyValue<string>(PropertyName.ProducingType, PocoInstance.ProducingType);
			}
			set
			{
			    ValidateStringProperty(PropertyName.ProducingType, ProducingType, value, PocoInstance.ProducingType, true, 255, false, 
			                    newValue => PocoInstance.ProducingType = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.OilVol
		/// </summary>
		[DisplayName("Oil volume")]
		[DataMember]
		public double? OilVolume
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.OilVolume, PocoInstance.OilVolume);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.OilVolume, OilVolume, value, PocoInstance.OilVolume,
			                    newValue => PocoInstance.OilVolume = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.GasVol
		/// </summary>
		[DisplayName("Gas volume")]
		[DataMember]
		public double? GasVolume
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.GasVolume, PocoInstance.GasVolume);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.GasVolume, GasVolume, value, PocoInstance.GasVolume,
			                    newValue => PocoInstance.GasVolume = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.WaterVol
		/// </summary>
		[DisplayName("Water volume")]
		[DataMember]
		public double? WaterVolume
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.WaterVolume, PocoInstance.WaterVolume);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.WaterVolume, WaterVolume, value, PocoInstance.WaterVolume,
			                    newValue => PocoInstance.WaterVolume = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.FlowingTubingPress
		/// </summary>
		[DisplayName("Flowing tubing pressure")]
		[DataMember]
		public double? FlowingTubingPressure
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.FlowingTubingPressure, PocoInstance.FlowingTubingPressure);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.FlowingTubingPressure, FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure,
			                    newValue => PocoInstance.FlowingTubingPressure = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.FinalShutInPress
		/// </summary>
		[DisplayName("Final shut-in pressure")]
		[DataMember]
		public double? FinalShutInPressure
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.FinalShutInPressure, PocoInstance.FinalShutInPressure);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.FinalShutInPressure, FinalShutInPressure, value, PocoInstance.FinalShutInPressure,
			                    newValue => PocoInstance.FinalShutInPressure = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.TopChokeSize
		/// </summary>
		[DisplayName("Top choke size")]
		[DataMember]
		public string TopChokeSizeInString
		{
			get
			{
			    return (string)GetPropertyValue<string>(PropertyName.TopChokeSizeInString, PocoInstance.TopChokeSizeInString);
			}
			set
			{
			    ValidateStringProperty(PropertyName.TopChokeSizeInString, TopChokeSizeInString, value, PocoInstance.TopChokeSizeInString, true, 255, false, 
			                    newValue => PocoInstance.TopChokeSizeInString = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.BswPercent
		/// </summary>
		[DisplayName("Bsw percent")]
		[DataMember]
		public double? BswPercent
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.BswPercent, PocoInstance.BswPercent);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.BswPercent, BswPercent, value, PocoInstance.BswPercent,
			                    newValue => PocoInstance.BswPercent = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.GasOilRatio
		/// </summary>
		[DisplayName("Gas oil ratio")]
		[DataMember]
		public double? GasOilRatio
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.GasOilRatio, PocoInstance.GasOilRatio);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.GasOilRatio, GasOilRatio, value, PocoInstance.GasOilRatio,
			                    newValue => PocoInstance.GasOilRatio = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.GasGravity
		/// </summary>
		[DisplayName("Gas gravity")]
		[DataMember]
		public double? GasGravity
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.GasGravity, PocoInstance.GasGravity);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.GasGravity, GasGravity, value, PocoInstance.GasGravity,
			                    newValue => PocoInstance.GasGravity = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.OilGravity
		/// </summary>
		[DisplayName("Oil gravity")]
		[DataMember]
		public double? OilGravity
		{
			get
			{
			    return (double?)GetPropertyValue<double?>(PropertyName.OilGravity, PocoInstance.OilGravity);
			}
			set
			{
			    ValidateNullableDoubleProperty(false, PropertyName.OilGravity, OilGravity, value, PocoInstance.OilGravity,
			                    newValue => PocoInstance.OilGravity = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.TimeOnTest
		/// </summary>
		[DisplayName("Time on test")]
		[DataMember]
		public DateTime? TimeOnTest
		{
			get
			{
			    return (DateTime?)GetPropertyValue<DateTime?>(PropertyName.TimeOnTest, PocoInstance.TimeOnTest);
			}
			set
			{
			    _dbCompositeKeysString = null;
			    ValidateDateTimeProperty(PropertyName.TimeOnTest, TimeOnTest, value, PocoInstance.TimeOnTest,
			                    newValue => PocoInstance.TimeOnTest = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.TextBody
		/// </summary>
		[DisplayName("Comment")]
		[DataMember]
		public string Comment
		{
			get
			{
			    return (string)GetPropertyValue<string>(PropertyName.Comment, PocoInstance.Comment);
			}
			set
			{
			    ValidateStringProperty(PropertyName.Comment, Comment, value, PocoInstance.Comment, true, 255, false, 
			                    newValue => PocoInstance.Comment = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.EventDateBegin
		/// </summary>
		[DisplayName("Start date")]
		[DataMember]
		public DateTime? StartDate
		{
			get
			{
			    return (DateTime?)GetPropertyValue<DateTime?>(PropertyName.StartDate, PocoInstance.StartDate);
			}
			set
			{
			    ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate,
			                    newValue => PocoInstance.StartDate = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.EventDateEnd
		/// </summary>
		[DisplayName("End date")]
		[DataMember]
		public DateTime? EndDate
		{
			get
			{
			    return (DateTime?)GetPropertyValue<DateTime?>(PropertyName.EndDate, PocoInstance.EndDate);
			}
			set
			{
			    ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate,
			                    newValue => PocoInstance.EndDate = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.Summary
		/// </summary>
		[DisplayName("Summary")]
		[DataMember]
		public string Summary
		{
			get
			{
			    return (string)GetPropertyValue<string>(PropertyName.Summary, PocoInstance.Summary);
			}
			set
			{
			    ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false, 
			                    newValue => PocoInstance.Summary = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.CreateByID
		/// </summary>
		[DataMember]
		public Int32? CreateById
		{
			get
			{
			    return (Int32?)GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
			}
			internal set
			{
			    ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById,
			                    newValue => PocoInstance.CreateById = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.CreateDate
		/// </summary>
		[DataMember]
		public DateTime? CreateDate
		{
			get
			{
			    return (DateTime?)GetPropertyValue<DateTime?>(PropertyName.CreateDate, PocoInstance.CreateDate);
			}
			internal set
			{
			    ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate,
			                    newValue => PocoInstance.CreateDate = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.LastModifyByID
		/// </summary>
		[DataMember]
		public Int32? LastModifyById
		{
			get
			{
			    return (Int32?)GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
			}
			internal set
			{
			    ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById,
			                    newValue => PocoInstance.LastModifyById = newValue,
			                    newValue => {},
								() => { });
            }
		}
		
		
		/// <summary>
		/// From Kingdom TTestMonthlyProduction.LastModifyDate
		/// </summary>
		[DataMember]
		public DateTime? LastModifyDate
		{
			get
			{
			    return (DateTime?)GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
			}
			internal set
			{
			    ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate,
			                    newValue => PocoInstance.LastModifyDate = newValue,
			                    newValue => {},
								() => { });
            }
		}
		#endregion

		#region CallemexEntity's Abstract properties and methods
		public override string EntitySetName 
		{
			get { return "TTestMonthlyProductionSet"; }
		}

		public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
		{
			get { return new List<Callemex.Data.Objects.ICallemexEntity>(); }
		}

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if (IsEntityValid)
			{
				var message = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				errorHandler(this, new ConstraintException(message)); 
			}
		}

		protected override void ClearNavigationProperties()
		{
		}
		
		#region Natural Key
		#region Marked NaturalKeyAndRequired Property In Properties.cs
		private static Dictionary<string, Boolean> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, Boolean>{{PropertyName.StartDepth,true},{PropertyName.EndDepth,true},{PropertyName.ProductionTestHeaderId,true},{PropertyName.TimeOnTest,true}};
		#endregion

		/// <summary>
		/// Check whether any natural key has been modified.
		/// </summary>
		internal override bool IsNaturalKeyModified()
		{
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
		
		/// <summary>
		/// Validate whether the value of all natural key is valid or not.
		/// </summary>
		internal override bool IsNaturalKeyValid()
		{
			naturalKeyError = "";
			if (!ValidateNaturalKey("TTestMonthlyProduction.StartDepth", StartDepth))
				return false;
			if (!ValidateNaturalKey("TTestMonthlyProduction.EndDepth", EndDepth))
				return false;
			if (!ValidateNaturalKey("TTestMonthlyProduction.ProductionTestHeaderId", ProductionTestHeaderId))
				return false;
			if (!ValidateNaturalKey("TTestMonthlyProduction.TimeOnTest", TimeOnTest))
				return false;			
			return true;
		}
		
		/// <summary>
		/// Judge whether this property is natural key required or not.
		/// </summary>
		internal override bool IsNaturalKeyRequired(string propertyName)
        {
			if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
			{ 
				throw new System.InvalidOperationException("It is not valid property Name");
			}
           return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

		/// <summary>
		/// Return all natural key properties for FixFindAll function used.
		/// </summary>
		/// <returns>String that contacts all natural keys in natural order</returns>
		internal override string GetCompositekeysString()
		{
			StringBuilder compositeStringBuilder = new StringBuilder();
			
			string separator = "";
			compositeStringBuilder.Append(separator);
			if (StartDepth.IsNotNull())
			{
				compositeStringBuilder.Append(StartDepth.GetValueOrDefault().ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			compositeStringBuilder.Append(separator);
			if (EndDepth.IsNotNull())
			{
				compositeStringBuilder.Append(EndDepth.GetValueOrDefault().ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			compositeStringBuilder.Append(separator);
			if (ProductionTestHeaderId.IsNotNull())
			{
				compositeStringBuilder.Append(ProductionTestHeaderId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			compositeStringBuilder.Append(separator);
			if (TimeOnTest.IsNotNull())
			{
				compositeStringBuilder.Append(TimeOnTest.ToString());
			}
			separator = ":";

			return compositeStringBuilder.ToString();			
		}

	    /// <summary>
		/// Return all composite keys' names.
		/// </summary>
        internal override ReadOnlyCollection<String> CompositeKeys
        {
            get { return new ReadOnlyCollection<String>(new List<String>() {PropertyName.StartDepth,PropertyName.EndDepth,PropertyName.ProductionTestHeaderId,PropertyName.TimeOnTest}); }
        }
		#endregion

		internal override string EntityQueryTableName
		{
			get
			{
				return "T_BHETestMonthlyProd";
			}
		}

		internal override string EntityQueryOracleTableName
		{
			get
			{
				return "T_BHETESTMONTHLYPROD";
			}
		}


		#region Bulk Insert

		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get
			{
				return _dBAttributeColumnPairs;
			}
		}
		private static Dictionary<string, string> _dBAttributeColumnPairs =
			new Dictionary<string, string>
            {
				{ "Id", "ID" },
				{ "StartDepth", "StartDepth" },
				{ "EndDepth", "EndDepth" },
				{ "ProductionTestHeaderId", "BHETestHeaderID" },
				{ "ProducingType", "ProducingType" },
				{ "OilVolume", "OilVol" },
				{ "GasVolume", "GasVol" },
				{ "WaterVolume", "WaterVol" },
				{ "FlowingTubingPressure", "FlowingTubingPress" },
				{ "FinalShutInPressure", "FinalShutInPress" },
				{ "TopChokeSizeInString", "TopChokeSize" },
				{ "BswPercent", "BswPercent" },
				{ "GasOilRatio", "GasOilRatio" },
				{ "GasGravity", "GasGravity" },
				{ "OilGravity", "OilGravity" },
				{ "TimeOnTest", "TimeOnTest" },
				{ "Comment", "TextBody" },
				{ "StartDate", "EventDateBegin" },
				{ "EndDate", "EventDateEnd" },
				{ "Summary", "Summary" },
				{ "CreateById", "CreateByID" },
				{ "CreateDate", "CreateDate" },
				{ "LastModifyById", "LastModifyByID" },
				{ "LastModifyDate", "LastModifyDate" },
			};

		internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
		{
			var datas = entities.Select(e => e as TTestMonthlyProduction).ToList();
			return datas.AsDataReader();
		}
		#endregion


		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null) return;
			
			var ids = entities.Select(e => e.Id).ToList();
			var query = pocoContext.TTestMonthlyProductionSet.AsNoTracking()
				.WhereIn(e => e.Id, ids.AsEnumerable());
			var pocoDictionary = query.ToDictionary(e => e.Id);
			var selectedIdsInDatabase = query.Select(e => e.Id).ToList();
			
			foreach (TTestMonthlyProduction entity in entities)
			{
				if (IdDoesNotExistsInDatabase(selectedIdsInDatabase, entity)) continue;
				
				var poco = pocoDictionary[entity.Id];
				entity.StopTracking();
				entity.BulkActions |= BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);				
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
				entity.StartTracking();
			}
		}

		internal void ValidateEntity()
		{
		}

		#region ICommandEntityWithAuditUserInfo Members
		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}
		#endregion
		#endregion
		
		#region Static properties
		/// <summary>
		/// To avoid to copy the same string all around the place
		/// </summary>
		public static class PropertyName
		{
			public const string Id = "Id";
			public const string StartDepth = "StartDepth";
			public const string EndDepth = "EndDepth";
			public const string ProductionTestHeaderId = "ProductionTestHeaderId";
			public const string ProducingType = "ProducingType";
			public const string OilVolume = "OilVolume";
			public const string GasVolume = "GasVolume";
			public const string WaterVolume = "WaterVolume";
			public const string FlowingTubingPressure = "FlowingTubingPressure";
			public const string FinalShutInPressure = "FinalShutInPressure";
			public const string TopChokeSizeInString = "TopChokeSizeInString";
			public const string BswPercent = "BswPercent";
			public const string GasOilRatio = "GasOilRatio";
			public const string GasGravity = "GasGravity";
			public const string OilGravity = "OilGravity";
			public const string TimeOnTest = "TimeOnTest";
			public const string Comment = "Comment";
			public const string StartDate = "StartDate";
			public const string EndDate = "EndDate";
			public const string Summary = "Summary";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";

            /// <summary>
			/// Marked NaturalKeyAndRequired Property In Properties.cs
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(){ "StartDepth","EndDepth","ProductionTestHeaderId","TimeOnTest" });
		}
        #endregion


	}
}

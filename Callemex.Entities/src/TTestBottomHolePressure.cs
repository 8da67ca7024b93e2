/*
 * Wraps one data object of the POCO type `TTestBottomHolePressure` and exposes each of its fields
 * as a property. Every getter reads through the base `GetPropertyValue` or `GetNullableIdValue`.
 * Every setter goes through a base validator, which receives a private `SetPoco...` delegate that
 * does the actual write. Each constructor must assign `PocoInstance` before any property is
 * touched, because every accessor dereferences it. The static property-to-column map and the two
 * table names support database access. `UpdateEntitysFromDb` refreshes a batch of these entities
 * from one no-tracking query, wrapping each one in `StopTracking`/`StartTracking`. There are no
 * related entities, so the navigation members are empty.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
	/// <summary>
	/// There are no comments for TTestBottomHolePressure in the schema.
	/// </summary>
	/// <KeyProperties>
	/// Id
	/// </KeyProperties>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
	[TableGuidAttribute("{70A0051B-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuidAttribute("{70A0051B-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class TTestBottomHolePressure : Callemex.Entities.CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
	{
		/// <summary>
		/// The backing object that every property getter and `SetPoco` method dereferences. Each
		/// constructor assigns it before calling `BaseInitialize`, and if it were null, any
		/// property access would throw a `NullReferenceException`.
		/// </summary>
		internal GARRALIN.Kingdom.POCO.TTestBottomHolePressure PocoInstance;
		
		/// <summary>
		/// The name of the backing up property in Poco class.
		/// </summary>
		public static class PropertyName
		{		
			/// <summary>
			/// These constants are the keys passed to the getters and validators. The
			/// `_dBAttributeColumnPairs` map at the end of the class repeats the same names as
			/// string literals instead of using these constants, so renaming one here needs a
			/// matching edit there.
			/// </summary>
			public const string Id = "Id";
			public const string LoadFormat = "LoadFormat";
			public const string StartDepth = "StartDepth";
			public const string EndDepth = "EndDepth";
			public const string FormationTestHeaderId = "FormationTestHeaderId";
			public const string ObservationNumber = "ObservationNumber";
			public const string BHPressureObservationNumber = "BHPressureObservationNumber";
			public const string StaticBHPressure = "StaticBHPressure";
			public const string TimeOnBottom = "TimeOnBottom";
			public const string CorrectedBHPressure = "CorrectedBHPressure";
			public const string PackerDepth = "PackerDepth";
			public const string SeaLevelDatum = "SeaLevelDatum";
			public const string Temperature = "Temperature";
			public const string TubingSize = "TubingSize";
			public const string ShutInTime = "ShutInTime";
			public const string PressureGradient = "PressureGradient";
			public const string WellheadPressure = "WellheadPressure";
			public const string Comment = "Comment";
			public const string StartDate = "StartDate";
			public const string EndDate = "EndDate";
			public const string Summary = "Summary";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
		}
	
		#region TTestBottomHolePressure entity custom methods
		
		/// <summary>
		/// Narrows the generic queryable and projection to this entity type with `as` casts, then
		/// builds a `SelectedKingdomQueryable` typed by this entity, its POCO and `TResult`. If
		/// `TEntity` is not this type, each cast yields null and that null is passed on unchanged.
		/// </summary>
		public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>
			(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new Callemex.SelectedKingdomQueryable<TTestBottomHolePressure, GARRALIN.Kingdom.POCO.TTestBottomHolePressure, TResult>
				(kingdomQueryable as Callemex.IKingdomQueryable<TTestBottomHolePressure>, originalExpression as System.Linq.Expressions.Expression<System.Func<TTestBottomHolePressure, TResult>>, currentAuthorId);
		}
		 
		/// <summary>
		/// Overload without a projection: it passes a null expression, typed as a selector from
		/// this entity to `TEntity`, along with the narrowed queryable and the author id.
		/// </summary>
		public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>
			(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			// The explicit type on this null is what lets it match the expression parameter of the
			// three-type-argument constructor.
			System.Linq.Expressions.Expression<System.Func<TTestBottomHolePressure, TEntity>> originalExpression = null;
	
			return new Callemex.SelectedKingdomQueryable<TTestBottomHolePressure, GARRALIN.Kingdom.POCO.TTestBottomHolePressure, TEntity>
				(kingdomQueryable as Callemex.IKingdomQueryable<TTestBottomHolePressure>, originalExpression, currentAuthorId);
		}
		#endregion
		
		#region Initialization method
		/// <summary>
		/// Shared by both public constructors. It creates an empty POCO and registers it with the
		/// base as `ObjectState.Added` with `CRUDOption.Create`, which marks the entity as new
		/// rather than loaded.
		/// </summary>
		private void InitializeNewEntity()
		{
			// Must run before `BaseInitialize`, because that call receives this same instance.
			this.PocoInstance = new GARRALIN.Kingdom.POCO.TTestBottomHolePressure();
			this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
		}
		#endregion
	
		#region Constructors
		public TTestBottomHolePressure()
		{
			this.InitializeNewEntity();
		}
		
		/// <summary>
		/// Wraps an existing POCO instead of creating one. Unlike the public constructors, it
		/// registers the object as `Unchanged` with `CRUDOption.None`.
		/// </summary>
		internal TTestBottomHolePressure(GARRALIN.Kingdom.POCO.TTestBottomHolePressure poco)
		{
			this.PocoInstance = poco;
			this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}
		
		/// <summary>
		/// Use this constructor to create a new CallemexEntity with a specified CRUD option. 
		/// </summary>
		public TTestBottomHolePressure(CRUDOption option)
		{
			// Runs the normal new-entity setup first. The caller's option is assigned afterwards,
			// so it comes after the `CRUDOption.Create` that was passed to `BaseInitialize`.
			this.InitializeNewEntity();
			this.EntityCRUDOption = option;
		}
		#endregion		
		
		#region properties
	
		/// <summary>
		/// Exposes the same POCO through the base-class interface type, so base code can reach it
		/// without knowing this entity's concrete POCO class.
		/// </summary>
		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get	{ return this.PocoInstance; }
		}
		#region Primitive Properties
		/// <summary>
		/// There are no comments for LoadFormat in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int? LoadFormat
		{
			get
			{
				// Gives the base both the property name and the raw POCO value; the result is
				// whatever the base produces from them.
				return this.GetPropertyValue<int?>(PropertyName.LoadFormat, this.PocoInstance.LoadFormat);
			}
			set
			{
				// Every setter follows this shape: property name, current value read through the
				// getter, new value, raw POCO value, the delegate that writes the POCO, and two
				// lambdas that do nothing. `LoadFormat` uses the int "NonReferenceId" validator
				// even though it is not an id.
				this.ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, this.LoadFormat, value, 
					this.PocoInstance.LoadFormat, SetPocoLoadFormat, (newValue) => { }, 
					() => { }); 
			}
		}
		
		/// <summary>
		/// Each `SetPoco` method writes one POCO field directly, with no checks. It is only handed
		/// to the validator as a delegate; the property setter never calls it itself.
		/// </summary>
		private void SetPocoLoadFormat(int? newValue)
	 	{
	 		this.PocoInstance.LoadFormat = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for StartDepth in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? StartDepth
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.StartDepth, this.PocoInstance.StartDepth);
			}
			set
			{
				// All nullable double properties in this class pass `false` as the first argument
				// to `ValidateNullableDoubleProperty`.
				this.ValidateNullableDoubleProperty(false, PropertyName.StartDepth, this.StartDepth, value, 
					this.PocoInstance.StartDepth, SetPocoStartDepth, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoStartDepth(double? newValue)
	 	{
	 		this.PocoInstance.StartDepth = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for EndDepth in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? EndDepth
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.EndDepth, this.PocoInstance.EndDepth);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.EndDepth, this.EndDepth, value, 
					this.PocoInstance.EndDepth, SetPocoEndDepth, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoEndDepth(double? newValue)
	 	{
	 		this.PocoInstance.EndDepth = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for FormationTestHeaderId in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int FormationTestHeaderId
		{
			get
			{
				// This is a non-nullable `int`, unlike the other numeric properties, so an unset
				// POCO yields 0 rather than null.
				return this.GetPropertyValue<int>(PropertyName.FormationTestHeaderId, this.PocoInstance.FormationTestHeaderId);
			}
			set
			{
				// The same int validator as the nullable properties, but here the value and the
				// POCO value are plain `int`. The column map sends this property to
				// `BHETestHeaderID`.
				this.ValidateIntNonReferenceIdProperty(PropertyName.FormationTestHeaderId, this.FormationTestHeaderId, value, 
					this.PocoInstance.FormationTestHeaderId, SetPocoFormationTestHeaderId, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoFormationTestHeaderId(int newValue)
	 	{
	 		this.PocoInstance.FormationTestHeaderId = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for ObservationNumber in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int? ObservationNumber
		{
			get
			{
				return this.GetPropertyValue<int?>(PropertyName.ObservationNumber, this.PocoInstance.ObservationNumber);
			}
			set
			{
				// Stored in the `ObsNumber` column, while `BHPressureObservationNumber` below goes
				// to `BhpObsNumber`; the two are separate fields.
				this.ValidateIntNonReferenceIdProperty(PropertyName.ObservationNumber, this.ObservationNumber, value, 
					this.PocoInstance.ObservationNumber, SetPocoObservationNumber, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoObservationNumber(int? newValue)
	 	{
	 		this.PocoInstance.ObservationNumber = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for BHPressureObservationNumber in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int? BHPressureObservationNumber
		{
			get
			{
				return this.GetPropertyValue<int?>(PropertyName.BHPressureObservationNumber, this.PocoInstance.BHPressureObservationNumber);
			}
			set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.BHPressureObservationNumber, this.BHPressureObservationNumber, value, 
					this.PocoInstance.BHPressureObservationNumber, SetPocoBHPressureObservationNumber, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoBHPressureObservationNumber(int? newValue)
	 	{
	 		this.PocoInstance.BHPressureObservationNumber = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for StaticBHPressure in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? StaticBHPressure
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.StaticBHPressure, this.PocoInstance.StaticBHPressure);
			}
			set
			{
				// Maps to column `StaticBhPress`; the property and column names differ, so queries
				// must go through `DBAttributeColumnPairs`.
				this.ValidateNullableDoubleProperty(false, PropertyName.StaticBHPressure, this.StaticBHPressure, value, 
					this.PocoInstance.StaticBHPressure, SetPocoStaticBHPressure, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoStaticBHPressure(double? newValue)
	 	{
	 		this.PocoInstance.StaticBHPressure = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for TimeOnBottom in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? TimeOnBottom
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.TimeOnBottom, this.PocoInstance.TimeOnBottom);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.TimeOnBottom, this.TimeOnBottom, value, 
					this.PocoInstance.TimeOnBottom, SetPocoTimeOnBottom, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoTimeOnBottom(double? newValue)
	 	{
	 		this.PocoInstance.TimeOnBottom = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for CorrectedBHPressure in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? CorrectedBHPressure
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.CorrectedBHPressure, this.PocoInstance.CorrectedBHPressure);
			}
			set
			{
				// Maps to column `CorrectedBhPress`. It is stored independently of
				// `StaticBHPressure`, and nothing in this class derives one from the other.
				this.ValidateNullableDoubleProperty(false, PropertyName.CorrectedBHPressure, this.CorrectedBHPressure, value, 
					this.PocoInstance.CorrectedBHPressure, SetPocoCorrectedBHPressure, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoCorrectedBHPressure(double? newValue)
	 	{
	 		this.PocoInstance.CorrectedBHPressure = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for PackerDepth in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? PackerDepth
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.PackerDepth, this.PocoInstance.PackerDepth);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.PackerDepth, this.PackerDepth, value, 
					this.PocoInstance.PackerDepth, SetPocoPackerDepth, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoPackerDepth(double? newValue)
	 	{
	 		this.PocoInstance.PackerDepth = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for SeaLevelDatum in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? SeaLevelDatum
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.SeaLevelDatum, this.PocoInstance.SeaLevelDatum);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.SeaLevelDatum, this.SeaLevelDatum, value, 
					this.PocoInstance.SeaLevelDatum, SetPocoSeaLevelDatum, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoSeaLevelDatum(double? newValue)
	 	{
	 		this.PocoInstance.SeaLevelDatum = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for Temperature in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? Temperature
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.Temperature, this.PocoInstance.Temperature);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.Temperature, this.Temperature, value, 
					this.PocoInstance.Temperature, SetPocoTemperature, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoTemperature(double? newValue)
	 	{
	 		this.PocoInstance.Temperature = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for TubingSize in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? TubingSize
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.TubingSize, this.PocoInstance.TubingSize);
			}
			set
			{
				// Same double validator and `false` flag as the other measurements; `TubingSize`
				// keeps the same name as its column.
				this.ValidateNullableDoubleProperty(false, PropertyName.TubingSize, this.TubingSize, value, 
					this.PocoInstance.TubingSize, SetPocoTubingSize, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoTubingSize(double? newValue)
	 	{
	 		this.PocoInstance.TubingSize = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for ShutInTime in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? ShutInTime
		{
			get
			{
				return this.GetPropertyValue<DateTime?>(PropertyName.ShutInTime, this.PocoInstance.ShutInTime);
			}
			set
			{
				// Date properties use `ValidateDateTimeProperty`, which takes no extra flag,
				// unlike the double and string validators.
				this.ValidateDateTimeProperty(PropertyName.ShutInTime, this.ShutInTime, value, 
					this.PocoInstance.ShutInTime, SetPocoShutInTime, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoShutInTime(DateTime? newValue)
	 	{
	 		this.PocoInstance.ShutInTime = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for PressureGradient in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? PressureGradient
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.PressureGradient, this.PocoInstance.PressureGradient);
			}
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.PressureGradient, this.PressureGradient, value, 
					this.PocoInstance.PressureGradient, SetPocoPressureGradient, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoPressureGradient(double? newValue)
	 	{
	 		this.PocoInstance.PressureGradient = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for WellheadPressure in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public double? WellheadPressure
		{
			get
			{
				return this.GetPropertyValue<double?>(PropertyName.WellheadPressure, this.PocoInstance.WellheadPressure);
			}
			set
			{
				// Maps to column `WellheadPress`.
				this.ValidateNullableDoubleProperty(false, PropertyName.WellheadPressure, this.WellheadPressure, value, 
					this.PocoInstance.WellheadPressure, SetPocoWellheadPressure, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoWellheadPressure(double? newValue)
	 	{
	 		this.PocoInstance.WellheadPressure = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for Comment in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Comment
		{
			get
			{
				return this.GetPropertyValue<string>(PropertyName.Comment, this.PocoInstance.Comment);
			}
			set
			{
				// String properties pass `true`, `255` and `false` between the POCO value and the
				// setter delegate. `Summary` passes the identical three values. `Comment` is
				// stored in the `TextBody` column.
				this.ValidateStringProperty(PropertyName.Comment, this.Comment, value, 
					this.PocoInstance.Comment, true, 255, false, SetPocoComment, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoComment(string newValue)
	 	{
	 		this.PocoInstance.Comment = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for StartDate in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? StartDate
		{
			get
			{
				return this.GetPropertyValue<DateTime?>(PropertyName.StartDate, this.PocoInstance.StartDate);
			}
			set
			{
				// `StartDate` and `EndDate` map to `EventDateBegin` and `EventDateEnd`
				// respectively.
				this.ValidateDateTimeProperty(PropertyName.StartDate, this.StartDate, value, 
					this.PocoInstance.StartDate, SetPocoStartDate, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoStartDate(DateTime? newValue)
	 	{
	 		this.PocoInstance.StartDate = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for EndDate in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? EndDate
		{
			get
			{
				return this.GetPropertyValue<DateTime?>(PropertyName.EndDate, this.PocoInstance.EndDate);
			}
			set
			{
				this.ValidateDateTimeProperty(PropertyName.EndDate, this.EndDate, value, 
					this.PocoInstance.EndDate, SetPocoEndDate, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoEndDate(DateTime? newValue)
	 	{
	 		this.PocoInstance.EndDate = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for Summary in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Summary
		{
			get
			{
				return this.GetPropertyValue<string>(PropertyName.Summary, this.PocoInstance.Summary);
			}
			set
			{
				this.ValidateStringProperty(PropertyName.Summary, this.Summary, value, 
					this.PocoInstance.Summary, true, 255, false, SetPocoSummary, (newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoSummary(string newValue)
	 	{
	 		this.PocoInstance.Summary = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for CreateById in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int? CreateById
		{
			get
			{
				// The audit id properties read through `GetNullableIdValue` instead of
				// `GetPropertyValue`, unlike every non-audit property in this class.
				return this.GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
			}
			internal set
			{
				// The setter is `internal`, so only code in this assembly can assign the creator
				// id.
				this.ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, 
					this.PocoInstance.CreateById, SetPocoCreateById,(newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoCreateById(int? newValue)
	 	{
	 		this.PocoInstance.CreateById = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for CreateDate in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? CreateDate
		{
			get
			{
				return this.GetPropertyValue<DateTime?>(PropertyName.CreateDate, this.PocoInstance.CreateDate);
			}
			internal set
			{
				// Like the other audit setters, this one is `internal` but still runs the same
				// validation path as the public properties.
				this.ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, 
					this.PocoInstance.CreateDate, SetPocoCreateDate,(newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoCreateDate(DateTime? newValue)
	 	{
	 		this.PocoInstance.CreateDate = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for LastModifyById in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int? LastModifyById
		{
			get
			{
				// Read the same way as `CreateById`; its setter is also reachable through
				// `IEntityWithAuditUserInfo.SetLastModifyById` at the end of the class.
				return this.GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
			}
			internal set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, 
					this.PocoInstance.LastModifyById, SetPocoLastModifyById,(newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoLastModifyById(int? newValue)
	 	{
	 		this.PocoInstance.LastModifyById = newValue;
	 	}
	
		/// <summary>
		/// There are no comments for LastModifyDate in the schema.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public DateTime? LastModifyDate
		{
			get
			{
				return this.GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
			}
			internal set
			{
				this.ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, 
					this.PocoInstance.LastModifyDate, SetPocoLastModifyDate,(newValue) => { }, 
					() => { }); 
			}
		}
		
		private void SetPocoLastModifyDate(DateTime? newValue)
	 	{
	 		this.PocoInstance.LastModifyDate = newValue;
	 	}
	
		#endregion
			
		/// <summary>
		/// Matches the `TTestBottomHolePressureSet` member of the POCO context, which
		/// `UpdateEntitysFromDb` queries.
		/// </summary>
		public override string EntitySetName { get { return "TTestBottomHolePressureSet"; } }

		public override System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
		{
			get
			{
				// A new empty list on every call, because this entity has no related entities to
				// enumerate.
				return new System.Collections.Generic.List<Callemex.Data.Objects.ICallemexEntity>();
			}
		}
		
		/// <summary>
		/// With no child entities, only this entity is reported. It calls `errorHandler` with a
		/// `ConstraintException` naming the parent's type and this type, and only while
		/// `IsEntityValid` is true. This method does not itself change the validity flag.
		/// </summary>
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, System.Exception> errorHandler)
		{
			if (this.IsEntityValid)
			{
				string errorMessage = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, 
					Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				
				// For example, with a parent of type `X`, the message is `Resources.InvalidParent`
				// formatted with `"X"` and `"TTestBottomHolePressure"`.
				errorHandler(this, new System.Data.ConstraintException(errorMessage));
			}
		}		
		#endregion
		#region Behavior methods for related entities
		/// <summary>
		/// Intentionally empty: there are no navigation properties to clear.
		/// </summary>
		protected override void ClearNavigationProperties()
		{   
		
		}
		#endregion

		#region KingdomEntityBase impletements
		internal override string EntityQueryTableName
		{
			// The table name used for queries; the Oracle variant below is the same name in upper
			// case.
			get { return "T_BHETestBotHolPress"; }
		}
		
		internal override string EntityQueryOracleTableName
		{
			get { return "T_BHETESTBOTHOLPRESS"; }
		}
		
		/// <summary>
		/// Key = Entity Property Name, Value = Database Column name
		/// </summary>
		internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
		{
			// Returns the single static dictionary shared by all instances, so any change a caller
			// makes to it affects every entity of this type.
			get { return TTestBottomHolePressure._dBAttributeColumnPairs; }
		}
		
		internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
		{
			// Each element is narrowed with `as`, so an element of another entity type becomes
			// null in the list handed to `AsDataReader`.
			return entities.Select(e => e as TTestBottomHolePressure).ToList().AsDataReader();
		}

		/// <summary>
		/// Reloads stored values into a batch of already existing entities. It collects their ids,
		/// fetches the matching POCOs in one no-tracking query, and copies values into each entity
		/// that was found while its tracking is paused.
		/// </summary>
		internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, 
			System.Collections.Generic.List<Callemex.Entities.CallemexEntity> entities, int currentAuthorId)
		{
			// Nothing to do for a null or empty batch or a missing context.
			if ( entities == null || entities.Count() == 0 || pocoContext == null )
			{
				return;
			}
			
			List<int> ids = entities.Select(e => e.Id).ToList();

			// `AsNoTracking` keeps the fetched POCOs out of the context's change tracker.
			// `WhereIn` limits the query to the collected ids.
			var queryable = pocoContext.TTestBottomHolePressureSet.AsNoTracking().WhereIn(e => e.Id, ids);
			
			// The dictionary is built by running the query. The next line runs it again just to
			// get the list of ids that exist.
			Dictionary<int, GARRALIN.Kingdom.POCO.TTestBottomHolePressure> pocos = queryable.ToDictionary(e => e.Id);
			List<int> allFetchedIds = queryable.Select(e => e.Id).ToList();	
						
			// The loop variable's type forces a cast, so an element of another `CallemexEntity`
			// type throws `InvalidCastException` here.
			foreach (TTestBottomHolePressure entity in entities)
			{
				// For example, with ids `[5, 9]` where only 5 is stored, entity 9 is skipped and
				// left as it was; without this check, the dictionary lookup below would throw
				// `KeyNotFoundException`.
				if (IdDoesNotExistsInDatabase(allFetchedIds, entity))
				{
					continue;
				}

				GARRALIN.Kingdom.POCO.TTestBottomHolePressure poco = pocos[entity.Id];
				// Tracking is paused while values are copied in, then resumed. The `BulkLoad` flag
				// is OR-ed in so existing flags survive, and it is not cleared afterwards. Only
				// properties that were not modified are copied, and `Id` is excluded.
				entity.StopTracking();
				entity.BulkActions |= BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
				
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
				entity.StartTracking();	
			}
		}
		#endregion	
			
		/// <summary>
		/// Key is the entity property name and value is the database column. Most differ only in
		/// spelling, but `StartDate`→`EventDateBegin`, `Comment`→`TextBody` and
		/// `FormationTestHeaderId`→`BHETestHeaderID` have unrelated column names.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new System.Collections.Generic.Dictionary<string, string>
		{
			{ "BHPressureObservationNumber", "BhpObsNumber" },
			{ "StaticBHPressure", "StaticBhPress" },
			{ "TimeOnBottom", "TimeOnBottom" },
			{ "CorrectedBHPressure", "CorrectedBhPress" },
			{ "PackerDepth", "PackerDepth" },
			{ "SeaLevelDatum", "SeaLevelDatum" },
			{ "Temperature", "Temperature" },
			{ "StartDate", "EventDateBegin" },
			{ "Comment", "TextBody" },
			{ "WellheadPressure", "WellheadPress" },
			{ "PressureGradient", "PressureGradient" },
			{ "ShutInTime", "ShutInTime" },
			{ "TubingSize", "TubingSize" },
			{ "EndDate", "EventDateEnd" },
			{ "Summary", "Summary" },
			{ "ObservationNumber", "ObsNumber" },
			{ "FormationTestHeaderId", "BHETestHeaderID" },
			{ "EndDepth", "EndDepth" },
			{ "StartDepth", "StartDepth" },
			{ "LoadFormat", "LoadFormat" },
			{ "Id", "ID" },
			{ "CreateById", "CreateByID" },
			{ "CreateDate", "CreateDate" },
			{ "LastModifyById", "LastModifyByID" },
			{ "LastModifyDate", "LastModifyDate" }
		};

		/// <summary>
		/// Empty: this entity has no extra validation beyond what the property setters apply.
		/// </summary>
		internal void ValidateEntity()
		{
		
		}
		
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an
		/// `IEntityWithAuditUserInfo` reference. It assigns through the `internal` property setter,
		/// so the id goes through the same validator as any other assignment.
		/// </summary>
		void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			this.LastModifyById = id;
		}
	}
}

#pragma warning restore 1591

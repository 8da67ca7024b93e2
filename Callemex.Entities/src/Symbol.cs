using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.Linq.Expressions;
using Callemex.Data.Objects;
using System.Data.Entity;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using Callemex.Entities.Properties;
using Callemex.Data;
using System.Globalization;
using System.ComponentModel;
using System.Data;
using System.Text;

namespace Callemex.Entities
{
   	/// <summary>
    /// There are no comments for Symbol in the schema.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(FormationTopName))]
    [KnownType(typeof(FaultCutName))]
    [KnownType(typeof(CompositeLogAttribute))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00048-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00048-1D5F-11D1-8BD2-006008A4FABF}")]
    public class Symbol : CallemexEntity, IEntityWithAuditUserInfo
    {        
        internal new GARRALIN.Kingdom.POCO.Symbol PocoInstance;
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId) 
        {
            
            return new SelectedKingdomQueryable<Symbol, GARRALIN.Kingdom.POCO.Symbol, TResult>(kingdomQueryable as IKingdomQueryable<Symbol>, originalExpression as Expression<Func<Symbol, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<Symbol,TEntity>> expression = null;
			return new SelectedKingdomQueryable<Symbol,GARRALIN.Kingdom.POCO.Symbol,TEntity>(kingdomQueryable as IKingdomQueryable<Symbol>, expression, currentAuthorId);
		}
       
        #region Private/helper methods

		void InitializeNewEntity()
        {
			PocoInstance = new GARRALIN.Kingdom.POCO.Symbol();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        #endregion

        #region Constructors

		/// <summary>
        /// Constructor. Initializes itself and additionaly creates and initializes a new
		/// POCO <see cref="GARRALIN.Kingdom.POCO.Symbol.Symbol"/> instance and sets it as its POCO property.
        /// </summary>
        public Symbol()
        {
			
			InitializeNewEntity();
		}
		/// <summary>
        /// This constructor is for internal Callemex.Entities.dll use only. Clients of the class should
        /// not call it. Its used when data is materialized from kingdom where the POCO data is already available. 
        /// </summary>
        /// <param name="poco">
		/// The POCO GARRALIN.Kingdom.POCO.Symbol instance providing this object with data to wrap
		/// </param>
		internal Symbol(GARRALIN.Kingdom.POCO.Symbol poco)
        {
			PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Constructor. Initializes itself and additionaly creates and initializes a new
		/// POCO <see cref="GARRALIN.Kingdom.POCO.Symbol.Symbol"/> instance and sets it as its POCO property.
        /// </summary>
        public Symbol(CRUDOption option)
        {
			
			InitializeNewEntity();
			EntityCRUDOption = option;
		}

      

        #endregion

		#region CALLEMEX Entity Properties

		internal override IKingdomPocoEntity ICallemexPocoEntity { get{return PocoInstance;} }
		
        #endregion
        
		#region Primitive Properties

		[DataMember]
		[DisplayName("Symbol Index")]
		public Int32? SymbolIndex
		{
			get { return GetPropertyValue("SymbolIndex", PocoInstance.SymbolIndex); }
			set 
			{ 
				BulkActions &= ~BulkActionFlags.ModifiedNavigationPropertiesPreset;
				_dbCompositeKeysString = null;
				ValidateIntNonReferenceIdProperty("SymbolIndex", SymbolIndex,value, PocoInstance.SymbolIndex, newValue => PocoInstance.SymbolIndex = newValue); 
			}		
		}
		
		[DataMember]
		[DisplayName("Symbol Name")]
		public System.String Name
		{
			get { return GetPropertyValue("Name", PocoInstance.Name); }
			set 
			{ 
				BulkActions &= ~BulkActionFlags.ModifiedNavigationPropertiesPreset;
				_dbCompositeKeysString = null;
				ValidateStringProperty("Name", Name,value, PocoInstance.Name,true, -1, false, newValue => PocoInstance.Name = newValue); 
			}		
		}
		
		[DataMember]
		[DisplayName("Symbol line width")]
		public System.String SVGDef
		{
			get { return GetPropertyValue("SVGDef", PocoInstance.SVGDef); }
			set 
			{ 
				BulkActions &= ~BulkActionFlags.ModifiedNavigationPropertiesPreset;
				_dbCompositeKeysString = null;
				ValidateStringProperty("SVGDef", SVGDef,value, PocoInstance.SVGDef,true, -1, false, newValue => PocoInstance.SVGDef = newValue); 
			}		
		}
		
		[DataMember]
		[DisplayName("Display Size")]
		public double? DisplaySize
		{
			get { return GetPropertyValue("DisplaySize", PocoInstance.DisplaySize); }
			set 
			{ 
				BulkActions &= ~BulkActionFlags.ModifiedNavigationPropertiesPreset;
				_dbCompositeKeysString = null;
				ValidateNullableDoubleProperty(false, "DisplaySize",DisplaySize,value, PocoInstance.DisplaySize, newValue => PocoInstance.DisplaySize = newValue ); 
			}		
		}
		
		[DataMember]
		[DisplayName("Color Index")]
		public Int32? Color
		{
			get { return GetPropertyValue("Color", PocoInstance.Color); }
			set 
			{ 
				BulkActions &= ~BulkActionFlags.ModifiedNavigationPropertiesPreset;
				_dbCompositeKeysString = null;
				ValidateIntNonReferenceIdProperty("Color", Color,value, PocoInstance.Color, newValue => PocoInstance.Color = newValue); 
			}		
		}
		
		[DataMember]
		public Int32? CreateById
		{
			get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
			internal set { ValidateIntNonReferenceIdProperty("CreateById", CreateById,value, PocoInstance.CreateById, newValue => PocoInstance.CreateById = newValue); }
		}
		
		[DataMember]
		public DateTime? CreateDate
		{
			get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
			internal set { ValidateDateTimeProperty("CreateDate", CreateDate,value, PocoInstance.CreateDate, newValue => PocoInstance.CreateDate = newValue); }
		}
		
		[DataMember]
		public Int32? LastModifyById
		{
			get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
			internal set { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById,value, PocoInstance.LastModifyById, newValue => PocoInstance.LastModifyById = newValue); }
		}
		
		[DataMember]
		public DateTime? LastModifyDate
		{
			get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
			internal set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate,value, PocoInstance.LastModifyDate, newValue => PocoInstance.LastModifyDate = newValue); }
		}
        
		#endregion
		
		#region Private Members

		
						    
		private TrackableCollection<Borehole> _boreholes;
		/// <summary>
		/// There are no comments for Collection in the schema.
		/// The naming convention for property corresponding to navigation collection property is navigation collection name + 's'.
		/// </summary>
		[DataMember]
		public TrackableCollection<Borehole> Boreholes
		{
		    get	
		    {
				if (_boreholes == null)
				{
					_boreholes = new TrackableCollection<Borehole>();
					foreach (var childPoco in PocoInstance.Boreholes)
					{
						_boreholes.Add(childPoco.GetOrCreateEntity<Borehole>());					
					}
					_boreholes.CollectionChanged += FixupBoreholes;
				}
		       	return _boreholes;
	      	}
		}

		private TrackableCollection<FormationTopName> _formationTopNames;
		/// <summary>
		/// There are no comments for Collection in the schema.
		/// The naming convention for property corresponding to navigation collection property is navigation collection name + 's'.
		/// </summary>
		[DataMember]
		internal TrackableCollection<FormationTopName> FormationTopNames
		{
		    get	
		    {
				if (_formationTopNames == null)
				{
					_formationTopNames = new TrackableCollection<FormationTopName>();
					foreach (var childPoco in PocoInstance.FormationTopNames)
					{
						_formationTopNames.Add(childPoco.GetOrCreateEntity<FormationTopName>());					
					}
					_formationTopNames.CollectionChanged += FixupFormationTopNames;
				}
		       	return _formationTopNames;
	      	}
		}

		private TrackableCollection<FaultCutName> _faultCutNames;
		/// <summary>
		/// There are no comments for Collection in the schema.
		/// The naming convention for property corresponding to navigation collection property is navigation collection name + 's'.
		/// </summary>
		[DataMember]
		public TrackableCollection<FaultCutName> FaultCutNames
		{
		    get	
		    {
				if (_faultCutNames == null)
				{
					_faultCutNames = new TrackableCollection<FaultCutName>();
					foreach (var childPoco in PocoInstance.FaultCutNames)
					{
						_faultCutNames.Add(childPoco.GetOrCreateEntity<FaultCutName>());					
					}
					_faultCutNames.CollectionChanged += FixupFaultCutNames;
				}
		       	return _faultCutNames;
	      	}
		}

		private TrackableCollection<CompositeLogAttribute> _compositeLogAttributes;
		/// <summary>
		/// There are no comments for Collection in the schema.
		/// The naming convention for property corresponding to navigation collection property is navigation collection name + 's'.
		/// </summary>
		[DataMember]
		public TrackableCollection<CompositeLogAttribute> CompositeLogAttributes
		{
		    get	
		    {
				if (_compositeLogAttributes == null)
				{
					_compositeLogAttributes = new TrackableCollection<CompositeLogAttribute>();
					foreach (var childPoco in PocoInstance.CompositeLogAttributes)
					{
						_compositeLogAttributes.Add(childPoco.GetOrCreateEntity<CompositeLogAttribute>());					
					}
					_compositeLogAttributes.CollectionChanged += FixupCompositeLogAttributes;
				}
		       	return _compositeLogAttributes;
	      	}
		}

        #endregion
	
		#region Others
		
        public static class PropertyName
        {
          
	        public const string Id = "Id"; 
         
	        public const string SymbolIndex = "SymbolIndex"; 
         
	        public const string Name = "Name"; 
         
	        public const string SVGDef = "SVGDef"; 
         
	        public const string DisplaySize = "DisplaySize"; 
         
	        public const string Color = "Color"; 
         
	        public const string CreateById = "CreateById"; 
         
	        public const string CreateDate = "CreateDate"; 
         
	        public const string LastModifyById = "LastModifyById"; 
         
	        public const string LastModifyDate = "LastModifyDate"; 
              
			
			public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>{
				     SymbolIndex,
				     Name,
				     SVGDef,
				     DisplaySize,
				     Color
			});
         }

		#endregion
      
        public override string EntitySetName { get { return "SymbolSet"; } }        

		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get 
			{ 				
			   var list = new List<ICallemexEntity>();
				
				if(!Boreholes.IsNullOrEmpty()) 
					list.AddRange(Boreholes);
				
				if(!FormationTopNames.IsNullOrEmpty()) 
					list.AddRange(FormationTopNames);
				
				if(!FaultCutNames.IsNullOrEmpty()) 
					list.AddRange(FaultCutNames);
				
				if(!CompositeLogAttributes.IsNullOrEmpty()) 
					list.AddRange(CompositeLogAttributes);
				
				return list; 
			}
		}

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
			if (IsEntityValid)
			{
				 var constraintMsg = string.Format(CultureInfo.CurrentCulture,Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				 errorHandler(this, new ConstraintException(constraintMsg));
			}
        }

		protected override void ClearNavigationProperties()
		{

		}

		private void FixupBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
			if (IsDeserializing)
			{ 
				return;
			}

			if (e.NewItems != null)
			{	
				foreach (Borehole item in e.NewItems)
				{
					PocoInstance.Boreholes.Add(item.PocoInstance);
					item.Symbol = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
				}
		   }

			if (e.OldItems != null)
			{				
				foreach (Borehole item in e.OldItems)
				{
					PocoInstance.Boreholes.Remove(item.PocoInstance);
					if (item.Symbol == this)
					{
					   item.Symbol = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");					
				}
			}
        }

		private void FixupFormationTopNames(object sender, NotifyCollectionChangedEventArgs e)
        {
			if (IsDeserializing)
			{ 
				return;
			}

			if (e.NewItems != null)
			{	
				foreach (FormationTopName item in e.NewItems)
				{
					PocoInstance.FormationTopNames.Add(item.PocoInstance);
					item.Symbol = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "FormationTopNames");
				}
		   }

			if (e.OldItems != null)
			{				
				foreach (FormationTopName item in e.OldItems)
				{
					PocoInstance.FormationTopNames.Remove(item.PocoInstance);
					if (item.Symbol == this)
					{
					   item.Symbol = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTopNames");					
				}
			}
        }

		private void FixupFaultCutNames(object sender, NotifyCollectionChangedEventArgs e)
        {
			if (IsDeserializing)
			{ 
				return;
			}

			if (e.NewItems != null)
			{	
				foreach (FaultCutName item in e.NewItems)
				{
					PocoInstance.FaultCutNames.Add(item.PocoInstance);
					item.Symbol = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "FaultCutNames");
				}
		   }

			if (e.OldItems != null)
			{				
				foreach (FaultCutName item in e.OldItems)
				{
					PocoInstance.FaultCutNames.Remove(item.PocoInstance);
					if (item.Symbol == this)
					{
					   item.Symbol = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item, "FaultCutNames");					
				}
			}
        }

		private void FixupCompositeLogAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
			if (IsDeserializing)
			{ 
				return;
			}

			if (e.NewItems != null)
			{	
				foreach (CompositeLogAttribute item in e.NewItems)
				{
					PocoInstance.CompositeLogAttributes.Add(item.PocoInstance);
					item.Symbol = this;
					FixupChangeTrackerForAddedItemOneToMany(item, "CompositeLogAttributes");
				}
		   }

			if (e.OldItems != null)
			{				
				foreach (CompositeLogAttribute item in e.OldItems)
				{
					PocoInstance.CompositeLogAttributes.Remove(item.PocoInstance);
					if (item.Symbol == this)
					{
					   item.Symbol = null;
					}
					FixupChangeTrackerForRemovedItemOneToMany(item, "CompositeLogAttributes");					
				}
			}
        }

		#region Natural Key

		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
				new Dictionary<string, bool>
				{
					{ "SymbolIndex", true },
					{ "Name", true },
					{ "SVGDef", true },
					{ "DisplaySize", true },
					{ "Color", true }
				};

		internal override bool IsNaturalKeyModified()
		{
			return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}

		internal override bool IsNaturalKeyValid()
		{
			naturalKeyError = "";

			if (!ValidateNaturalKey("Symbol.Name",Name)) {return false;}
			if (!ValidateNaturalKey("Symbol.SVGDef",SVGDef)) {return false;}
			if (!ValidateNaturalKey("Symbol.DisplaySize",DisplaySize)) {return false;}
			
			return true;
		}
		internal override bool IsNaturalKeyRequired(string propertyName)
		{
			if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
			{				
				throw new InvalidOperationException("It is not valid property Name");
			}

				
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}

		internal override string GetCompositekeysString()
		{   
			var sb = new StringBuilder();
			string delimiter = "";
							
			sb.Append(delimiter);																					
			if(SymbolIndex.IsNotNull())
			{
				sb.Append(SymbolIndex.ToString());
			}
			delimiter = ":";
			sb.Append(delimiter);																					
			if(Name.IsNotNull())
			{
				sb.Append(Name.ToString());
			}
			delimiter = ":";
			sb.Append(delimiter);																					
			if(SVGDef.IsNotNull())
			{
				sb.Append(SVGDef.ToString());
			}
			delimiter = ":";
			sb.Append(delimiter);																					
			if(DisplaySize.IsNotNull())
			{
				sb.Append(DisplaySize.Value.ToString("0.##",CultureInfo.InvariantCulture));
			}
			delimiter = ":";
			sb.Append(delimiter);																					
			if(Color.IsNotNull())
			{
				sb.Append(Color.ToString());
			}
			delimiter = ":";
			return sb.ToString();
		}

		internal override ReadOnlyCollection<string> CompositeKeys
		{
			get { return new ReadOnlyCollection<string>(
							new List<string>{
								 PropertyName.SymbolIndex, 
								 PropertyName.Name, 
								 PropertyName.SVGDef, 
								 PropertyName.DisplaySize, 
								 PropertyName.Color 
							});}
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);
		
			foreach (var entity in Boreholes.ToList()) {	entity.SymbolId  = id <= 0 ? (int?) null : id; }
			foreach (var entity in FormationTopNames.ToList()) {	entity.SymbolId  = id <= 0 ? (int?) null : id; }
			foreach (var entity in FaultCutNames.ToList()) {	entity.SymbolId  = id <= 0 ? (int?) null : id; }
			foreach (var entity in CompositeLogAttributes.ToList()) {	entity.SymbolId  = id <= 0 ? (int?) null : id; }
		}
		#endregion

		#region BulkCopy and Update

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string,string>{
					{ "Color", "Color" },
					{ "DisplaySize", "DisplaySize" },
					{ "SVGDef", "SVGDef" },
					{ "Name", "Name" },
					{ "SymbolIndex", "SymbolIndex" },
					{ "Id", "ID" },
					{ "CreateById", "CreateByID" },
					{ "CreateDate", "CreateDate" },
					{ "LastModifyById", "LastModifyByID" },
					{ "LastModifyDate", "LastModifyDate" }
		};

		internal override string EntityQueryTableName { get { return "T_Symbol"; } }

		internal override string EntityQueryOracleTableName { get { return "T_SYMBOL"; } }

		internal override Dictionary<string, string> DBAttributeColumnPairs { get{return _dBAttributeColumnPairs;} }

		internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
		{	
			return entities.Select(e => e as Symbol).ToList().AsDataReader();
		}

		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
		
		}

		internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null) 
				return;


			var ids = entities.Select(e => e.Id).ToList();
			var pocoEntities = pocoContext.SymbolSet.AsNoTracking().WhereIn(e => e.Id, ids);
			var symbolIdPocoEntityDict = pocoEntities.ToDictionary(e => e.Id);
			
			var _IdsInKingdom = pocoEntities.Select(e => e.Id).ToList();
					
			foreach (Symbol bulkEntity in entities)
			{
				
				if (!IdDoesNotExistsInDatabase(_IdsInKingdom, bulkEntity))
				{
					var dbEntity = symbolIdPocoEntityDict[bulkEntity.Id];
					bulkEntity.StopTracking();
					bulkEntity.BulkActions |= BulkActionFlags.BulkLoad;
					bulkEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
					bulkEntity.RemoveModifiedNavigationPropertyFromModifiedList();
					bulkEntity.StartTracking();
				}
			}
		}		
		#endregion

		#region Canonical Methods

		
		internal void ValidateEntity()
		{
		}

		void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			 LastModifyById = id;
		}
		#endregion
	}
}

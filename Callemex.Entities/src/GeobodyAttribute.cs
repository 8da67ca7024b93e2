using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;

using Callemex;
using Callemex.Data.Objects;
// ********************************************************************************
//  This class implements the connection between the Kingdom POCO entity, and the CALLEMEX
//  Entity.
//
//  The POCO entity is available as an internal instance member of this class.
//
//  ********************************************************************************

namespace Callemex.Entities
{
    // ********************************************************************************
    //  The following custom attributes get set with the database table
    //  and column name which corresponds to this CALLEMEX Entity class and its
    //  properties.
    //
    //  These attributes need to set when an entity is added to the model
    //  and generated from the database so that this partial class recognizes
    //  the corresponding db column for a POCO property.
    // ********************************************************************************
    #if !ES_DESIGNER
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	#endif
    [DataContract(IsReference = true)]
	#if !ES_DESIGNER
	[KnownType(typeof(Geobody))]
	#endif
	[TableGuid("{CEC69FD5-BBF8-4834-B89C-9DE0784022FA}")]
	[ObjectGuid("{CEC69FD5-BBF8-4834-B89C-9DE0784022FA}")]
	public class GeobodyAttribute : CallemexEntity
	{

        internal GARRALIN.Kingdom.POCO.GeobodyAttribute PocoInstance;
		//CALLEMEX entity in a partial class we are putting private members for navigtional properties
        private Geobody _geobody;
		#region Reference KingdomQueryable
        
		public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
			Callemex.IKingdomQueryable<TEntity> kingdomQueryable, 
			System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression,
			int currentAuthorId)
		{
			return new SelectedKingdomQueryable<GeobodyAttribute, GARRALIN.Kingdom.POCO.GeobodyAttribute, TResult>((kingdomQueryable as Callemex.IKingdomQueryable<GeobodyAttribute>), (originalExpression as System.Linq.Expressions.Expression<System.Func<GeobodyAttribute, TResult>>), currentAuthorId);
		}
		
		public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
			Callemex.IKingdomQueryable<TEntity> kingdomQueryable,             
			int currentAuthorId)
		{
			System.Linq.Expressions.Expression<Func<GeobodyAttribute, TEntity>> originalExpression = null; 
			return new SelectedKingdomQueryable<GeobodyAttribute, GARRALIN.Kingdom.POCO.GeobodyAttribute, TEntity>((kingdomQueryable as Callemex.IKingdomQueryable<GeobodyAttribute>), originalExpression, currentAuthorId);
		
		}

		#endregion
        #region Entity Lifetime

		// *******************************************************************
		/// <summary>
        /// Initalize this entity as new, that have no value in database.
		/// </summary>
        private void InitializeNewEntity()
		{			
			//set member of POCO instnace
            this.PocoInstance = new GARRALIN.Kingdom.POCO.GeobodyAttribute();

			//setting the base class with just created POCO instance
            this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
		}  // End of InitalizeNew...


		// *******************************************************************
		/// <summary>
		/// This entity builder exposed so that the user can create new instances
		/// of this object type and then attach it to the CALLEMEX model.
		/// </summary>
		public GeobodyAttribute()
		{
			InitializeNewEntity();
		}  // End of constructor...


		// *******************************************************************
		/// <summary>
		/// When we make a new entity we need to build it around an instance of the POCO entity.
		/// This is used by the entity framework only.  Don't use it. Use the other constructor.
		/// </summary>        
        internal GeobodyAttribute(GARRALIN.Kingdom.POCO.GeobodyAttribute poco)
		{
            this.PocoInstance = poco;

			//setting the PocoInstance as unchanged entity
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}  // End of constructor...

		/// <summary>
		/// When we make a new entity we need to carry around an instance of the POCO entity.
		/// </summary>
		public GeobodyAttribute(CRUDOption option)
		{
			InitializeNewEntity();
            this.EntityCRUDOption = option;
		}  // End of constructor...

		#endregion
		#region POCO accessor
        
		/// <summary>
        /// For internal use only.
		/// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
            get { return this.PocoInstance; }
		}	// End of POCO accessor...
		#endregion
		#region Property Accessors


		// *******************************************************************
		// Scalar Property Get/Set 
		[DataMember]
		public int GeobodyId
		{
			// *******************************************************************
			// Get...
			get 
			{
				return this.GetPropertyValue("GeobodyId", this.PocoInstance.GeobodyId);
			}
			// *******************************************************************
			// Set...
			set 
			{
				_dbCompositeKeysString = null;
				this.ValidateIntReferenceIdProperty("GeobodyId", this.GeobodyId, value, this.PocoInstance.GeobodyId, SetPocoGeobodyId, newValue => {}, () => {}, newValue => ResetGeobody(newValue));
			}
			
		} // End of Scalar GeobodyId


		// *******************************************************************
		/// <summary>        
		/// For Reference SetPocoGeobodyId
		/// </summary>
		/// <param name="newValue"></param>		
		private void SetPocoGeobodyId(int newValue) 
		{
			this.PocoInstance.GeobodyId = newValue; 
		}
		/// <summary>
		/// Reset the instance of related Geobody.
		/// </summary>
		/// <param name="newValue"></param>
		private void ResetGeobody(int newValue)
		{
			if (this.IsDeserializing)
			{
				return;
			}

			if (this.Geobody != null && this.Geobody.Id != newValue)
			{
                //we need to do this check to ensure we do not blow out the reference 
                //when a new object is being added
			    if (this.Geobody.Id > 0 || !ObjectExtensions.IsNull(newValue))
			    {
			        this.Geobody = null;
			    }
			}
		}
		// *******************************************************************
		// Scalar Property Get/Set 
		[DataMember]
		public int AttributeId
		{
			// *******************************************************************
			// Get...
			get 
			{
				return this.GetPropertyValue("AttributeId", this.PocoInstance.AttributeId);
			}
			// *******************************************************************
			// Set...
			set 
			{
				_dbCompositeKeysString = null;
				this.ValidateIntNonReferenceIdProperty("AttributeId", this.AttributeId, value, this.PocoInstance.AttributeId, SetPocoAttributeId, newValue => {}, () => {});
			}
			
		} // End of Scalar AttributeId


		// *******************************************************************
		/// <summary>        
		/// For Reference SetPocoAttributeId
		/// </summary>
		/// <param name="newValue"></param>		
		private void SetPocoAttributeId(int newValue) 
		{
			this.PocoInstance.AttributeId = newValue; 
		}
		// *******************************************************************
		// Scalar Property Get/Set 
		[DataMember]
		public System.Nullable<int> Type
		{
			// *******************************************************************
			// Get...
			get 
			{
				return this.GetPropertyValue("Type", this.PocoInstance.Type);
			}
			// *******************************************************************
			// Set...
			set 
			{
				_dbCompositeKeysString = null;
				this.ValidateIntNonReferenceIdProperty("Type", this.Type, value, this.PocoInstance.Type, SetPocoType, newValue => {}, () => {});
			}
			
		} // End of Scalar Type


		// *******************************************************************
		/// <summary>        
		/// For Reference SetPocoType
		/// </summary>
		/// <param name="newValue"></param>		
		private void SetPocoType(System.Nullable<int> newValue) 
		{
			this.PocoInstance.Type = newValue; 
		}
		// *******************************************************************
		// Scalar Property Get/Set 
		[DataMember]
		public System.Nullable<double> SampleRate
		{
			// *******************************************************************
			// Get...
			get 
			{
				return this.GetPropertyValue<System.Nullable<double>>("SampleRate", this.PocoInstance.SampleRate);
			}
			// *******************************************************************
			// Set...
			set 
			{
				this.ValidateNullableDoubleProperty(false, "SampleRate", this.SampleRate, value, this.PocoInstance.SampleRate, SetPocoSampleRate, newValue => {},() => {});
			}
			
		} // End of Scalar SampleRate


		// *******************************************************************
		/// <summary>        
		/// For Reference SetPocoSampleRate
		/// </summary>
		/// <param name="newValue"></param>		
		private void SetPocoSampleRate(System.Nullable<double> newValue) 
		{
			this.PocoInstance.SampleRate = newValue; 
		}
		// *******************************************************************
		// Navigtional Property Get/Set 
		
		[DataMember]
		public Geobody Geobody
		{
			get
			{				
				if (this._geobody == null && this.PocoInstance.Geobody != null)
				{	
					this._geobody = this.PocoInstance.Geobody.GetOrCreateEntity< Geobody>();
				}
				return this._geobody;
			} 
			set
			{
				if (this.Geobody != value ||  value == null)
				{
					var previousValue = this._geobody;
					this._geobody = value;
					this.PocoInstance.Geobody = value == null ? null : value.PocoInstance;
					this.FixupGeobody(previousValue);
					this.OnNavigationPropertyChanged("Geobody");
				}
				
			}
		} // End of navigtional property...
		#endregion
		#region children
		

        public override string EntitySetName
        {
            get { return "GeobodyAttributeSet";}
        }


        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavigationEntities = new List<ICallemexEntity>();
                if (Geobody.IsNotNull())
                    allNavigationEntities.Add(Geobody);
                return allNavigationEntities;
            }
        }

        /// <summary>
        /// Set invalid this entity and children's validity property on the memory 
        /// because this entity cannot be changed in KOW such as in the case that only the id property has a value and its the case the 
        /// Invalid is only true for this entity itself. It can be overwritten.
        /// </summary>
        /// <param name="patentEntity">Parent entity</param>
        /// <param name="errorHandler">Action delegate to run on error</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, System.Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var invalidParentError = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(invalidParentError));
            }
        }		
		
            /// <summary>
            /// This is used during custom DeepCloning. The use cases are around disconnectdeep, 
            /// disconnectdeepandkow, and deepclone
            /// containing an invalid entity, so CLEAR means clear.
            /// 
            /// Subclass is responsible for setting the state variables for its state diagram. 
            /// Currently one of the child for independent.
            /// </summary>
            protected override void ClearNavigationProperties()
            {
                this.Geobody = null;

		    }

        #endregion

		#region Fixups

        private void FixupGeobody(Geobody previousValue)
        {
            //internal constructor and isDeserializing causes this error, because we cant make
            //connections until all the object are done initializing.
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.Attributes.Remove(this);

            }

            if (this.Geobody != null)
            {
                this.Geobody.Attributes.Add(this);

                this.GeobodyId = this.Geobody.Id;
            
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Geobody")
                 && ChangeTracker.OriginalValues["Geobody"] == this.Geobody)
                {
                    ChangeTracker.OriginalValues.Remove("Geobody");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Geobody", previousValue);
                }
                if (this.Geobody != null && !this.Geobody.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Geobody.StartTracking();
                }
            }
        }
		#endregion
        #region CALLEMEX Entity Overrides

        #region Properties
        /// <summary>
        /// Set of property names of this entity class for natural keys and required properties
        /// </summary>
        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
		{
		    { "GeobodyId", true }, 
		    { "AttributeId", true }, 
		    { "Type", false }, 
		};
        #endregion
        #region Methods
		
        /// <summary>
        /// Returns true if any natural key property of this entity has been modified.
        /// </summary>
        /// <returns></returns>
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => GeobodyAttribute.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        /// <summary>
        /// If this entity is valid because it has all natural key values
        /// return true from here
        /// Otherwise will build the validation error message in naturalKeyError string and return false
        /// </summary>
        /// <returns></returns>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("GeobodyAttribute.GeobodyId", GeobodyId)) 
            {
                return false;
            }
            if (!ValidateNaturalKey("GeobodyAttribute.AttributeId", AttributeId)) 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns a boolean for if property of the entity is required for its natural key.
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
		{
		    if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
		        throw new InvalidOperationException("It is not valid property Name");
		    return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}
        /// <summary>
        /// Returns the combined string value of all composite keys of this entity
        /// Composite keys in this case can be combined with a separator
        /// </summary>
        internal override string GetCompositekeysString()
        {
            var result = new System.Text.StringBuilder();
            var separator = "";
            result.Append(separator);
            if (GeobodyId.IsNotNull())
            {
                result.Append(GeobodyId.ToString(CultureInfo.InvariantCulture));
            }

            separator = ":";
            result.Append(separator);
            if (AttributeId.IsNotNull())
            {
                result.Append(AttributeId.ToString(CultureInfo.InvariantCulture));
            }

            separator = ":";
            result.Append(separator);
            if (Type.IsNotNull())
            {
                result.Append(Type.ToString());
            }
            separator = ":";
            return result.ToString();
        }
        /// <summary>
        /// Returns a readonly list of composite key names of the entity.
        /// The listed order may be same with what is backed up in the DB
        /// </summary>
        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<string>(new System.Collections.Generic.List<string>(){ 
                PropertyName.GeobodyId, PropertyName.AttributeId, PropertyName.Type});
            }
        }

        /// <summary>
        /// Set the specified id for this entity. Also update 
        /// all of the new added related children to have the specified id as a foreign key reference id with this entity.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
                    //No childs which are CallemexParentIdReferenceEntity to be used for getting the database generated Id.
        }


	    /// <summary>
	    /// Entity query base table name
	    /// </summary>
	    internal override string EntityQueryTableName
		{
			get 
			{
				return "T_GeobodyAttribute";
			}
		}
		
        /// <summary>
        /// Oracle entity query base table name
        /// </summary>
	    internal override string EntityQueryOracleTableName
		{
			get 
			{
				return "T_GEOBODYATTRIBUTE";
			}
		}

	    /// <summary>
        /// Contain the Dictionary of POCO property name as the key, and as the value the 
        /// qualified name of its corresponding database table name and column name of this POCO property.
	    /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get 
			{
                return _dBAttributeColumnPairs;
			}
		}

        /// <summary>
        /// Create IDataReader from method converting the entity to a read-only collection of Entity.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
		{
			return entities.Select(e => e as GeobodyAttribute).ToList().AsDataReader();
		}

		/// <summary>
        /// Remove unneccessary member of entity's modified list
		/// </summary>
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("Geobody"))
            {
                this.ChangeTracker.OriginalValues.Remove("Geobody");
            }
        }

        /// <summary>
        /// Updates the properties for given CallemexEntities with their corresponding POCO 
        /// entities from the given KingdomContext.
        /// </summary>
        /// <param name="context">The ObjectContextWrapper that should be used to query from</param>
        /// <param name="pocoContext">The KingdomContext to query the POCO entities from</param>
        /// <param name="entities">All the entities that need to be refreshed from db in this model context</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var pocos = pocoContext.GeobodyAttributeSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoDico = pocos.ToDictionary(e => e.Id);
            var exitsingIds = pocos.Select(e => e.Id).ToList();
            
            foreach (var entity in entities)
            {
                if (IdDoesNotExistsInDatabase(exitsingIds, entity))
                {
                    continue;
                }

                //Clone
                var foundEntity = (GeobodyAttribute)entity;
                var foundPoco = pocoDico[entity.Id];
                foundEntity.StopTracking();
                foundEntity.BulkActions |= BulkActionFlags.BulkLoad;
                foundEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(foundPoco);
                foundEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                foundEntity.StartTracking();
            }
        }

		
		
        /// <summary>
        /// VALIDATION ENTRY POINT. Validate to this method is where we
        /// actually do the work of asserting this entity's validity.
        /// </summary>
        internal void ValidateEntity()
        {
        }
        #endregion
        #endregion
        #region Constants
		
		#region database column pairs 
        /// <summary>
        /// Contain the Dictionary of POCO property name as the key, and as the value the 
        /// qualified name of its corresponding database table name and column name of this POCO property.
        /// </summary>
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
		{
		    { "SampleRate", "SampleRate"},
		    { "Type", "AttributeType"},
		    { "AttributeId", "AttributeID"},
		    { "GeobodyId", "ParentID"},
		    { "Id", "ID"},
		};
		#endregion
		
        #region Property Directory
        public static class PropertyName
		{
			public const string Id = "Id";
			public const string GeobodyId = "GeobodyId";
			public const string AttributeId = "AttributeId";
			public const string Type = "Type";
			public const string SampleRate = "SampleRate";
			
			#region natural key property names
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string>() { 
			GeobodyId, AttributeId, Type});
			#endregion
		}


        #endregion
        #endregion	  

    }  // End of GeobodyAttribute...
}  // End of namespace Callemex.Entities...

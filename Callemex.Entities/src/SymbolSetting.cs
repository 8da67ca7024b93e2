/*
 * Wraps a SymbolSetting POCO row as a change-tracked entity. Each scalar property reads from and
 * writes through PocoInstance via base-class validation helpers. The single FaultPolyline
 * navigation is cached and kept in step with both ParentId and the polyline's SymbolSettings
 * collection. ParentId, ParentIId and OwningAuthorId form a composite natural key that drives key
 * validation and a cached key string, which their setters invalidate. Bulk-load members map
 * properties to table columns, build data readers and refresh unmodified values from database
 * rows.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
	using System.Globalization ;
    using System.ComponentModel.DataAnnotations;
    using GARRALIN.Kingdom.POCO ;
    using GARRALIN.Kingdom.POCO.Interfaces ;
    using Callemex.Data.Objects ;
    using System.Data ;
    using System.Text ;
    using Callemex.Entities.Properties ;
    

    [DataContractAttribute(IsReference = true)]
    [KnownType(typeof(FaultPolyline))]
    [TableGuid("{E6607BFF-A72B-42A1-9460-064D7DC34BF6}")]
    [ObjectGuid("{E6607BFF-A72B-42A1-9460-064D7DC34BF6}")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class SymbolSetting : CallemexEntity, ICallemexEntityWithOwningAuthor
    {
        #region GetInstance

        /// <summary>
        /// Builds a projected query over SymbolSetting rows backed by the POCO SymbolSetting type.
        /// The query and expression are cast with as, so a source of another entity type reaches
        /// the constructor as null rather than throwing here.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return
                new SelectedKingdomQueryable<SymbolSetting, GARRALIN.Kingdom.POCO.SymbolSetting, TResult>(kingdomQueryable as IKingdomQueryable<SymbolSetting>,
                                                                         originalExpression as Expression<Func<SymbolSetting, TResult>>,
                                                                         currentAuthorId);
        }


        /// <summary>
        /// Same as the projecting overload but passes a null select expression, so the query is
        /// built without a projection from SymbolSetting to TEntity.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SymbolSetting, TEntity>> mySelectExpression = null;
            return
                new SelectedKingdomQueryable<SymbolSetting, GARRALIN.Kingdom.POCO.SymbolSetting, TEntity>(kingdomQueryable as IKingdomQueryable<SymbolSetting>,
                                                                         mySelectExpression,
                                                                         currentAuthorId);
        }

        #endregion

        /// <summary>
        /// Backing POCO that every property getter and setter reads or writes. Both constructors
        /// assign it before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SymbolSetting PocoInstance;

        #region Factory Method

        /// <summary>
        /// Create a new SymbolSetting object.
        /// </summary>
        private void InitializeNewEntity()
        {
            // Assigned before BaseInitialize so that the getters, which all read PocoInstance,
            // work during base initialization; the new entity is marked Added with
            // CRUDOption.Create.
            PocoInstance = new GARRALIN.Kingdom.POCO.SymbolSetting();

            //Initializing this finally so that properties can be set
            BaseInitialize(PocoInstance ,
                           Callemex.Data.Objects.ObjectState.Added ,
                           CRUDOption.Create);
        }

        #endregion

        #region Constructors

		/// <summary>
        /// Use for creating new one. 
        /// Default CRUDOption is DisabledDelete 
        /// </summary>
        public SymbolSetting() 
        {
            // Runs through InitializeNewEntity, so a fresh POCO is created and the entity starts
            // in the Added state.
            InitializeNewEntity();
        }

        /// <summary>
        /// Use for loading 
        /// From POCO based IEnumerable and POCO based IQueryable only 
        /// </summary>
        internal SymbolSetting(GARRALIN.Kingdom.POCO.SymbolSetting poco)
        {
            // Wraps an already loaded POCO without copying it, then marks the entity Unchanged
            // with CRUDOption.None so loading records no modification.
            PocoInstance = poco ;

            //Initializing this finally so that properties can be set
            BaseInitialize(poco ,
                           Callemex.Data.Objects.ObjectState.Unchanged ,
                           CRUDOption.None);
        }

        /// <summary>
        /// Create a new SymbolSetting object.
        /// </summary>
        public SymbolSetting(CRUDOption option)
            : this()
        {
            // Runs after the parameterless constructor has set CRUDOption.Create, so the passed
            // option replaces that default.
            EntityCRUDOption = option ;
        }

        #endregion

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance ;
            }
        }

        #region Primitive Properties

        [DataMember]
        public int ParentId
        {
            // Values come from PocoInstance.ParentId through GetPropertyValue, keyed by the
            // property-name constant.
            get { return GetPropertyValue<int>(PropertyName.ParentId,PocoInstance.ParentId); }
            set
            {
                #region Property Setter
				
                // This force the CompositeKeysString to recreated next time
                _dbCompositeKeysString = null ;

                // The last callback receives the new value and may drop a loaded FaultPolyline
                // whose Id no longer matches, keeping the navigation and the foreign key
                // consistent.
                ValidateIntReferenceIdProperty(
                    PropertyName.ParentId,
                    ParentId,
                    value,
                    PocoInstance.ParentId,
                    (newValue) => PocoInstance.ParentId = newValue,
                    //No dependent properties need to guard for validation
                    newValue=> {},
                    () =>{},
                    newValue =>
                    {
                        ResetFaultPolyline(newValue);
                    }); 
                
                #endregion
            }
        }

        /// <summary>
        /// Clears the cached FaultPolyline when ParentId moves away from it. Example: a polyline
        /// with Id 5 and a new ParentId of 7 is cleared because 5 &gt; 0. A polyline with Id not
        /// above zero is kept only when newValue.IsNull() is true. Nothing happens during
        /// deserialization, when values arrive in no fixed order.
        /// </summary>
        private void ResetFaultPolyline(int newValue)
        {
            if(IsDeserializing)
            {
                return ;
            }

            if(this.FaultPolyline != null && this.FaultPolyline.Id != newValue)
            {
                if(this.FaultPolyline.Id > 0 || !newValue.IsNull())
                {
                    this.FaultPolyline = null ;
                }
            }
        }

        [DataMember]
        public string ParentIId
        {
            get { return GetPropertyValue<string>(PropertyName.ParentIId,PocoInstance.ParentIId); }
            set
            {
                #region Property Setter
				
                // This force the CompositeKeysString to recreated next time
                _dbCompositeKeysString = null ;

                // ParentIId takes part in the composite key, which is why the cached key string is
                // cleared above before validation.
                ValidateStringProperty(
                    PropertyName.ParentIId,
                    ParentIId,
                    value,
                    PocoInstance.ParentIId,
                    false,
                    255,
                    false,
                    (newValue) => PocoInstance.ParentIId = newValue,
                    //No dependent properties need to guard for validation
                    newValue=> {},
                    () =>{});
                
                #endregion
            }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue<int>(PropertyName.OwningAuthorId,PocoInstance.OwningAuthorId); }
            set
            {
                #region Property Setter
				
                // This force the CompositeKeysString to recreated next time
                _dbCompositeKeysString = null ;

                // The second callback is handed the incoming value, so the author check runs
                // against the proposed id before it is written to PocoInstance.
                ValidateIntNonReferenceIdProperty(
                    PropertyName.OwningAuthorId,
                    OwningAuthorId,
                    value,
                    PocoInstance.OwningAuthorId,
                    (newValue) => PocoInstance.OwningAuthorId = newValue,
                    //No dependent properties need to guard for validation
                    newValue=> 
					{
						OnOwningAuthorIdChanging(newValue);
					},
                    () =>{});
                
                #endregion
            }
        }

        /// <summary>
        /// Compares the proposed author id with the one currently stored in PocoInstance.
        /// ValidateEntity reuses it to check an entity's existing value.
        /// </summary>
        private void OnOwningAuthorIdChanging(int value)
        {
			this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, PropertyName.OwningAuthorId);
        }

        [DataMember]
        public Nullable<int> SymbolColorIndex
        {
            get { return GetPropertyValue<Nullable<int>>(PropertyName.SymbolColorIndex,PocoInstance.SymbolColorIndex); }
            set
            {
                #region Property Setter
				

				
				// Unlike the three key properties, this setter leaves _dbCompositeKeysString alone
				// because SymbolColorIndex is not part of the composite key.
				ValidateIntNonReferenceIdProperty(
                    PropertyName.SymbolColorIndex,
                    SymbolColorIndex,
                    value,
                    PocoInstance.SymbolColorIndex,
                    (newValue) => PocoInstance.SymbolColorIndex = newValue,
                    //No dependent properties need to guard for validation
                    newValue=> {},
                    () =>{});
                
                #endregion
            }
        }

        [DataMember]
        public Nullable<int> SymbolSize
        {
            get { return GetPropertyValue<Nullable<int>>(PropertyName.SymbolSize,PocoInstance.SymbolSize); }
            set
            {
                #region Property Setter
				

				
				// SymbolSize is also outside the composite key, so the cached key string stays
				// valid when it changes.
				ValidateIntNonReferenceIdProperty(
                    PropertyName.SymbolSize,
                    SymbolSize,
                    value,
                    PocoInstance.SymbolSize,
                    (newValue) => PocoInstance.SymbolSize = newValue,
                    //No dependent properties need to guard for validation
                    newValue=> {},
                    () =>{});
                
                #endregion
            }
        }

        #endregion

        #region Navigation Properties

		/// <summary>
		/// Cache of the wrapper entity for PocoInstance.FaultPolyline; filled lazily by the getter
		/// and replaced by the setter.
		/// </summary>
		private FaultPolyline _faultPolyline;
		
		[DataMember]
        public FaultPolyline FaultPolyline
		{
			get
			{
				// The wrapper is created only while the cache is empty. Once filled, it is
				// returned as is, even if PocoInstance.FaultPolyline is later changed by other
				// code.
				if (_faultPolyline == null && PocoInstance.FaultPolyline != null)
				{
				_faultPolyline = ExtensionMethods.GetOrCreateEntity<FaultPolyline> (PocoInstance.FaultPolyline);
				}
				return _faultPolyline;
					
			}
			set 
			{
				// The value == null test means assigning null always runs the fixup, even when the
				// navigation is already null.
				if(FaultPolyline != value 
					|| value == null)
				{
					
					var oldValue = _faultPolyline ; 
					// The cache is updated before fixup so that the fixup and the ParentId setter
					// it triggers see the new polyline. ResetFaultPolyline then finds matching Ids
					// and does not clear it.
					_faultPolyline = value;
					
					// Keeps the POCO graph pointing at the same related row as the entity graph.
					PocoInstance.FaultPolyline = value == null ? null : value.PocoInstance ;
					
	                FixupFaultPolyline(oldValue);
	                OnNavigationPropertyChanged("FaultPolyline");
				}
			}
		}
        #endregion


        #region ICallemexEntity

        #region Relationship


        public override string EntitySetName
        {
            get
            {
                return "SymbolSettingSet";
            }
        }
		
		// It's not a high frequecy method. So just create a list when the method
        // is called can reduce effort on refreshing the list. 
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                // A new list is built on every call and holds at most one entity, the
                // FaultPolyline when it is loaded.
                List<ICallemexEntity> allNavs = new List<ICallemexEntity>(); 
				if(this.FaultPolyline.IsNotNull())
				{
					allNavs.Add(FaultPolyline); 
				}
				return allNavs ;
            }
        }
        #endregion


        // This method is used to support default parent child cascade.
        // Instead of iterate through all navigation property and remove from the context
        // We introduce this polymorphism method so that each entity can control the flow.
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity ,Exception > errorHandler)
        {
			// This entity has no children to cascade to. A still-valid entity reports a
			// ConstraintException through errorHandler instead of throwing, and the exception
			// names both the parent type and this type.
			if (IsEntityValid )
            {
				String message = string.Format(CultureInfo.CurrentCulture,
                                               Resources.InvalidParent ,
                                               patentEntity.GetType().Name ,
                                               this.GetType().Name );
			    errorHandler(this , new ConstraintException(message)); 
            }
        }

        protected override void ClearNavigationProperties()
        {
			// Going through the setter rather than the field runs the fixup, so this entity is
			// also removed from the old polyline's SymbolSettings and the change is recorded.
			this.FaultPolyline = null;
        }

		#region Relationship Fixup
		/// <summary>
		/// Moves this entity between the SymbolSettings collections of the old and new polylines
		/// and copies the new polyline's Id into ParentId. It then records the navigation change
		/// with the change tracker. It is skipped during deserialization.
		/// </summary>
		private void FixupFaultPolyline(FaultPolyline previousValue)
		{
			if(IsDeserializing)
			{
				return ;
			}
			
			if(previousValue != null)
			{
				previousValue.SymbolSettings.Remove(this) ;	
			}
			
			if(this.FaultPolyline != null)
			{
				this.FaultPolyline.SymbolSettings.Add(this) ; 
				// Setting ParentId here triggers ResetFaultPolyline, which leaves the navigation
				// alone because the Ids now match.
				this.ParentId = this.FaultPolyline.Id ;
			}
			
			#region ChangeTracker
            if(ChangeTracker.ChangeTrackingEnabled)
            {
                // When the navigation returns to its recorded original value, the entry is dropped
                // so the entity no longer counts as modified. Otherwise the previous value is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("FaultPolyline")
                    && ChangeTracker.OriginalValues["FaultPolyline"] == this.FaultPolyline)
                {
                    ChangeTracker.OriginalValues.Remove("FaultPolyline");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FaultPolyline", previousValue);
                }
                // A newly attached polyline that is not yet tracked is switched to tracking so its
                // own later changes are captured.
                if (this.FaultPolyline != null && !this.FaultPolyline.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.FaultPolyline.StartTracking();
                }
            }
            #endregion
	 	}
        #endregion

        #endregion


        #region natural key support
		
		
		internal override bool IsNaturalKeyModified()
		{
			// True when the change tracker holds an original value under ParentId, ParentIId or
			// OwningAuthorId.
			return ChangeTracker.OriginalValues.Any(e => SymbolSetting.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
		
		/// <summary>
		/// Check whether all the properties of this entity are valid to make a natural key
		/// </summary>
		/// <returns></returns>
		internal override bool IsNaturalKeyValid()
		{
			// The error text is reset first. The checks then run in key order and stop at the
			// first invalid part, so at most one failing property is reported.
			naturalKeyError = "";
			//Check each natural-key as required property and property type is valid
			{
				
				if(!ValidateNaturalKey("SymbolSetting.ParentId" ,ParentId))
				{
					return false;
				}
				
				if(!ValidateNaturalKey("SymbolSetting.ParentIId" ,ParentIId))
				{
					return false;
				}
				
				if(!ValidateNaturalKey("SymbolSetting.OwningAuthorId" ,OwningAuthorId))
				{
					return false;
				}
				
	            return true;
			}
		}
		
		/// <summary>
		/// Each of the three natural-key properties is marked as required, and no other property
		/// name is listed.
		/// </summary>
		private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
            new Dictionary<string, bool>()
                {
                    { PropertyName.ParentId, true }, { PropertyName.ParentIId, true }, { PropertyName.OwningAuthorId, true }
                };
		
		
		internal override bool IsNaturalKeyRequired(string propertyName)
        {
            // Any name outside the three key properties, such as SymbolSize, throws instead of
            // returning false.
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
		
		/// <summary>
		/// Joins the three key parts with ':' in a fixed order, so positions stay stable even when
		/// a part is skipped. Example: ParentId 12, ParentIId "A7" and OwningAuthorId 3 give
		/// "12:A7:3"; with a null ParentIId the result is "12::3".
		/// </summary>
		internal override string GetCompositekeysString()
        {
            var stringBuilder = new StringBuilder();
            string concatChar = "";

            stringBuilder.Append(concatChar);
            if (ParentId.IsNotNull())
            {
                stringBuilder.Append(ParentId.ToString(CultureInfo.InvariantCulture));
            }

            concatChar = ":";
            stringBuilder.Append(concatChar);
            if (ParentIId.IsNotNull())
            {
                stringBuilder.Append(ParentIId.ToString(CultureInfo.InvariantCulture));
            }

            concatChar = ":";
            stringBuilder.Append(concatChar);
            if (OwningAuthorId.IsNotNull())
            {
                stringBuilder.Append(OwningAuthorId.ToString(CultureInfo.InvariantCulture));
            }

            concatChar = ":";

            return stringBuilder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                // A new collection is built on each call, listing the key names in the same order
                // GetCompositekeysString uses.
                return new ReadOnlyCollection<string>(new List<string>()
                    {
					 PropertyName.ParentId,  PropertyName.ParentIId,  PropertyName.OwningAuthorId
                                    });
            }
        }
		
		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
			// Only the base behaviour runs. This entity adds no association ids of its own to
			// update.
			base.SetIdAndUpdateItsAssociationReferenceId(id) ;
		}
        #endregion

		#region for bulkloader

        internal override string EntityQueryTableName
        {
            get
		    {
		        // Table name used by the bulk loader; EntityQueryOracleTableName supplies the
		        // upper-case Oracle form.
		        return "T_SymbolSetting" ;
	        }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_SYMBOLSETTING";
            }
        }
		
		/// <summary>
		/// Maps each property name to its column name. The id columns differ only in the case of
		/// the trailing ID.
		/// </summary>
		private static Dictionary<string,string> _dBAttributeColumnPairs = new Dictionary<string, string>(){{ "OwningAuthorId", "OwningAuthorID" },{ "ParentIId", "ParentIID" },{ "ParentId", "ParentID" },{ "Id", "ID" },{ "SymbolSize", "SymbolSize" },{ "SymbolColorIndex", "SymbolColorIndex" }};

        internal override Dictionary<string,string> DBAttributeColumnPairs
        {
			get
			{
				return _dBAttributeColumnPairs;
			}	
		}

		#pragma warning disable 1587
        /// <summary>
        ///  Conerting the list of current entity to DataReader <br/>
        ///  For example:<br/>
        ///  1) Convert a list of CurveParameterProperty to a data reader <br/>
        /// <code>
        ///      List[CurveParameterProperty] properties =  new List[CurveParameterProperty](); <br/>
        ///      IDataReader dataReader = properties.AsDataReader();<br/>
        /// </code>
        ///  2) Convert a list of ICallemexEntities to SqlDataReader <br/>
        /// <code> 
        ///      ReadOnlyCollection[ICallemexEntity] entities = new<br/> 
        ///      IDataReader dataReader =<br/> 
        ///           entities.IfNotNull(e=>e.Select(se=>se is CurveParameterProperty ? se as CurveParameterProperty : null)).ToList().AsDataReader();<br/>
        /// </code>
		/// </summary>
        #pragma warning restore 1587
        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
		{
			// Items of another type become null entries rather than being removed, so the list
			// keeps one position per input entity.
			return entities.Select(e=>e is SymbolSetting ? e as SymbolSetting : null).ToList().AsDataReader();
		}
		
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			// Drops the recorded FaultPolyline change so that a bulk refresh does not leave the
			// navigation marked as modified.
			if(ChangeTracker.OriginalValues.ContainsKey("FaultPolyline"))
			{
				ChangeTracker.OriginalValues.Remove("FaultPolyline");
			}
		}		
		
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // Nothing is loaded for a null or empty list or a missing POCO context.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var allEntityIds = entities.Select(e => e.Id).ToList();
            // Reads the matching rows without tracking, so the POCO context does not hold them
            // after the refresh.
            var pocoEntities = pocoContext.SymbolSettingSet.AsNoTracking()
                                                                      .WhereIn(e => e.Id, allEntityIds);
            var dbEntityIdMap = pocoEntities.ToDictionary(e => e.Id);
            var allDbEntityIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (SymbolSetting entity in entities)
            {
                // Entities whose Id has no row in the database are skipped and keep their
                // in-memory values.
                if (IdDoesNotExistsInDatabase(allDbEntityIds, entity))
                {
                    continue;
                }

                var pocoEntity = dbEntityIdMap[entity.Id];
                // Tracking is paused while database values are copied in, so the copies are not
                // recorded as user changes. It restarts after the navigation entry has been
                // cleared.
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }

        }
		#endregion

        //Since Mock entities are initiated directly without goes through POCO
        //We need to use this method to run validation on those properties which will
        //only be validated at initialization stage
        internal void ValidateEntity()
        {
            // Re-checks the current OwningAuthorId against itself, since the setter's check only
            // runs when the value is assigned.
            OnOwningAuthorIdChanging(OwningAuthorId);
        }
		
		/// <summary>
		/// Property-name constants used as keys for property access, validation and change
		/// tracking.
		/// </summary>
		public static class PropertyName
        {
            
                public const string Id = "Id" ;
            
                public const string ParentId = "ParentId" ;
            
                public const string ParentIId = "ParentIId" ;
            
                public const string OwningAuthorId = "OwningAuthorId" ;
            
                public const string SymbolColorIndex = "SymbolColorIndex" ;
            
                /// <summary>
                /// NaturalKeyPropertyNames, declared next, is what IsNaturalKeyModified checks
                /// against the change tracker's original values.
                /// </summary>
                public const string SymbolSize = "SymbolSize" ;
            
            /// <summary>
            /// Gets a collection which contains all natural key related properties in that class
            /// This can be used to implement some specified logic which work with natural key related properties
            /// </summary>
            static public System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames =
                 new System.Collections.ObjectModel.Collection<string>(
					new List<string>()
                    {
					 PropertyName.ParentId,  PropertyName.ParentIId,  PropertyName.OwningAuthorId
                    }
                 );
        }
	}
}

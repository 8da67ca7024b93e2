namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Data.Objects;
	using GARRALIN.Kingdom.POCO;
	using GARRALIN.Kingdom.POCO.Interfaces;

    [DataContract(IsReference = true)]
    [TableGuid("{70A00044-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00044-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(BoreholeNoteText))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public partial class BoreholeNoteAttribute : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.BoreholeNoteAttribute PocoInstance;
        private TrackableCollection<BoreholeNoteText> _boreholeNoteTexts;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeNoteAttribute, GARRALIN.Kingdom.POCO.BoreholeNoteAttribute, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeNoteAttribute>, originalExpression as System.Linq.Expressions.Expression<System.Func<BoreholeNoteAttribute, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<BoreholeNoteAttribute, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<BoreholeNoteAttribute, GARRALIN.Kingdom.POCO.BoreholeNoteAttribute, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeNoteAttribute>, originalExpression, currentAuthorId);
        }


        // Primitive Properties
[DataMember]
        [DisplayName("Borehole Note Attribute Name")]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateStringProperty("Name", this.Name, value, PocoInstance.Name, false, -1, false, newValue => PocoInstance.Name = newValue, _ => {}, () => {});
            }
        }
[DataMember]
        internal int AbsObjId
        {
            get { return GetPropertyValue("AbsObjId", PocoInstance.AbsObjId); }
            set { ValidateIntNonReferenceIdProperty("AbsObjId", this.AbsObjId, value, PocoInstance.AbsObjId, newValue => PocoInstance.AbsObjId = newValue, _ => {}, () => {}); }
        }
[DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, newValue => PocoInstance.CreateById = newValue, _ => {}, () => {}); }
        }
[DataMember]
        public System.DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set { ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, newValue => PocoInstance.CreateDate = newValue, _ => {}, () => {}); }
        }
[DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, newValue => PocoInstance.LastModifyById = newValue, _ => {}, () => {}); }
        }
[DataMember]
        public System.DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, newValue => PocoInstance.LastModifyDate = newValue, _ => {}, () => {}); }
        }


        
        #region Association Fixup
    
        // Navigation Collections
		[DataMember]
        public TrackableCollection<BoreholeNoteText> BoreholeNoteTexts
        {
            get
            {
                if (_boreholeNoteTexts == null)
                {
					_boreholeNoteTexts = new TrackableCollection<BoreholeNoteText>();
					foreach (var item in PocoInstance.BoreholeNoteTexts)
					 {
					 	_boreholeNoteTexts.Add(item.GetOrCreateEntity<BoreholeNoteText>());
					 }
                    _boreholeNoteTexts.CollectionChanged += FixupBoreholeNoteTexts;
                }
                return _boreholeNoteTexts;
             }
        }

        #endregion


		public override string EntitySetName { get { return "BoreholeNoteAttributeSet"; } }


		///<summary>
		///All navigation entities.
		///</summary>
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
				var obj = new List<ICallemexEntity>();
                if(!BoreholeNoteTexts.IsNullOrEmpty())
				{
					obj.AddRange(BoreholeNoteTexts);
				}
				return obj;
			}
		}

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, System.Exception> errorHandler)
		{
			//call all navigation entities
			foreach(var entity in BoreholeNoteTexts)
			{
				entity.MarkSelfAndAllChildInvalid(this, errorHandler);
			}

			if(IsEntityValid)
			{
				var errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
				errorHandler(this, new System.Data.ConstraintException(errorMessage));
			}
		}

		protected override void ClearNavigationProperties()
		{
		}




        #region Association Fixup


		private void FixupBoreholeNoteTexts(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeNoteText item in e.NewItems)
                {
					PocoInstance.BoreholeNoteTexts.Add(item.PocoInstance);
                    item.BoreholeNoteAttribute = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeNoteTexts");
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeNoteText item in e.OldItems)
                {
					PocoInstance.BoreholeNoteTexts.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.BoreholeNoteAttribute, this))
                    {
                        item.BoreholeNoteAttribute = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeNoteTexts");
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

				if(!ValidateNaturalKey("BoreholeNoteAttribute.Name", Name)) return false;

			return true;
		}


		private static Dictionary<string,bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string,bool>
		{
				{ "Name", true }
		};
				internal override bool IsNaturalKeyRequired(string propertyName)
				{
					if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName)) throw new InvalidOperationException("It is not valid property Name");
					return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
				}

		internal override string GetCompositekeysString()
		{
			StringBuilder sb = new StringBuilder();
			var seprator = "";
			sb.Append(seprator);
			if (this.Name.IsNotNull()) sb.Append(this.Name.ToString(System.Globalization.CultureInfo.InvariantCulture));

			seprator = ":";
			return sb.ToString();
		}

		internal override ReadOnlyCollection<string> CompositeKeys
		{
			get
			{
				return new ReadOnlyCollection<string>(new List<string> 
					{
								"Name"
					});
			}
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);
			foreach(var item in BoreholeNoteTexts)
			{
				item.BoreholeNoteAttributeId = id;
			}

		}


		#region EntityFetch
		internal override string EntityQueryTableName
		{
			get
			{
				return @"
              SELECT at.ID, at.AbsObjID, at.Name,
              at.CreateByID, at.CreateDate, at.LastModifyByID, at.LastModifyDate
              FROM T_AbsObjAttrib AS at
              INNER JOIN T_AbsObj AS ob ON at.AbsObjID = ob.ID WHERE ob.Name = 'BoreholeAttribute'
            ";
			}
		}
		internal override string EntityQueryOracleTableName
		{
			get
			{
				return @"
              SELECT AT.ID, AT.ABSOBJID, AT.NAME,
              AT.CREATEBYID, AT.CREATEDATE, AT.LASTMODIFYBYID, AT.LASTMODIFYDATE
              FROM T_ABSOBJATTRIB AT
              INNER JOIN T_ABSOBJ OB ON AT.ABSOBJID = OB.ID WHERE OB.NAME = 'BoreholeAttribute'
            ";
			}
		}


		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
				{ "AbsObjId", "AbsObjID" }, 
				{ "Id", "ID" }, 
				{ "Name", "Name" }, 
				{ "CreateById", "CreateByID" }, 
				{ "CreateDate", "CreateDate" }, 
				{ "LastModifyById", "LastModifyByID" }, 
				{ "LastModifyDate", "LastModifyDate" }, 
		};


		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get { return _dBAttributeColumnPairs; }
		}

		internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
		{
			return (from e in entities select e as BoreholeNoteAttribute).ToList().AsDataReader();
		}

		#endregion
		#region Validation

		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{ }

		public override bool IsView
		{
			get { return true; }
		}

	    internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null)
				return;

			var entityIds = entities.Select(e => e.Id).ToList();

			var pocoEntities = pocoContext.BoreholeNoteAttributeSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
			var mapOfPocoEntiyByEntityId = pocoEntities.ToDictionary(e => e.Id);
			var dbEntityIds = pocoEntities.Select(e => e.Id).ToList();

			foreach (BoreholeNoteAttribute entity in entities)
			{
				if (!IdDoesNotExistsInDatabase(dbEntityIds, entity))
				{
					var pocoT = mapOfPocoEntiyByEntityId[entity.Id];

					//Stop tracking changes
					entity.StopTracking();

					//set flags - Actually update parent entites properties to database.
					entity.BulkActions |= BulkActionFlags.BulkLoad;

					// Copy values instead of replacing reference: entity = dbEntity;
					entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoT);

					//IF a entities has a modified items in grid when grid is in binding mode.
					entity.RemoveModifiedNavigationPropertyFromModifiedList();

					//start change tracking.
					entity.StartTracking();
				}
			}
		}

        internal void ValidateEntity()
		{
		}

		#endregion

		#region Methods Added for TE-Standards
		

		
		#region Init Methods

private void InitializeNewEntity()
{
    PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeNoteAttribute();
    BaseInitialize(PocoInstance, Data.Objects.ObjectState.Added, CRUDOption.Create);
}
public BoreholeNoteAttribute()
{
	InitializeNewEntity();
}

internal BoreholeNoteAttribute(GARRALIN.Kingdom.POCO.BoreholeNoteAttribute poco)
		{
			PocoInstance = poco;	
			BaseInitialize(poco, Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}

public BoreholeNoteAttribute(CRUDOption option)
		{
			InitializeNewEntity();
			EntityCRUDOption = option;
		}

		#endregion

		internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{
			LastModifyById = id;
		}

		#endregion
	}
}

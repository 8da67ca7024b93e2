namespace Callemex.Entities
{	
    using System;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	
	using Data = Callemex.Data;
	using Callemex.Data.Objects;
	using GARRALIN.Kingdom.POCO.Interfaces;
	using EXT = GARRALIN.Kingdom.POCO;
    
    ///<summary>	
    /// Entity class representing Kingdom database object:BaseManagerObject.
    ///</summary>

    #region Auto-generated Code

    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010") ]
    [DataContract(IsReference = true)]
    [KnownType(typeof(DisplayInfo))]
	[TableGuidAttribute("{70A00004-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuidAttribute("{70A00004-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class BaseManagerObject : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
	    internal EXT::BaseManagerObject PocoInstance;
#region Construction			
		
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<BaseManagerObject, EXT::BaseManagerObject, TResult>(kingdomQueryable as IKingdomQueryable<BaseManagerObject>, originalExpression as System.Linq.Expressions.Expression<Func<BaseManagerObject, TResult>>, currentAuthorId);
		}

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			System.Linq.Expressions.Expression<Func<BaseManagerObject, TEntity>> iniExpression = null;
			return new SelectedKingdomQueryable<BaseManagerObject, EXT::BaseManagerObject, TEntity>(kingdomQueryable as IKingdomQueryable<BaseManagerObject>, iniExpression, currentAuthorId);
		}

		private void InitializeNewEntity()
        {
            this.PocoInstance = new EXT::BaseManagerObject();
            base.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        
        public BaseManagerObject()
        {
            this.InitializeNewEntity();
        }
        
        internal BaseManagerObject(EXT::BaseManagerObject poco)
        {
            this.PocoInstance = poco;
			base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }
		
		public BaseManagerObject(CRUDOption option)
        {   
			this.InitializeNewEntity();
			base.EntityCRUDOption = option;
        }
		
		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get {return this.PocoInstance; }
		}
#endregion

#region Primitive Properties
		
		[DataMember]
		public string ObjectKey
		{
			get { return base.GetPropertyValue("ObjectKey", this.PocoInstance.ObjectKey); }
			set
			{				
				this.ValidateStringProperty("ObjectKey", this.ObjectKey, value, this.PocoInstance.ObjectKey, allowNullOrWhiteSpace: true, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoObjectKey, onChanging: delegate (string newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoObjectKey(string newValue)
		{
		   this.PocoInstance.ObjectKey = newValue;
		}

		[DataMember]
		public string Name
		{
			get { return base.GetPropertyValue("Name", this.PocoInstance.Name); }
			set
			{
				_dbCompositeKeysString=null;
			
				this.ValidateStringProperty("Name", this.Name, value, this.PocoInstance.Name, allowNullOrWhiteSpace: false, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoName, onChanging: delegate (string newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoName(string newValue)
		{
		   this.PocoInstance.Name = newValue;
		}

		[DataMember]
		public string Locator
		{
			get { return base.GetPropertyValue("Locator", this.PocoInstance.Locator); }
			set
			{				
				this.ValidateStringProperty("Locator", this.Locator, value, this.PocoInstance.Locator, allowNullOrWhiteSpace: true, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoLocator, onChanging: delegate (string newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLocator(string newValue)
		{
		   this.PocoInstance.Locator = newValue;
		}

		[DataMember]
		public string Locked
		{
			get { return base.GetPropertyValue("Locked", this.PocoInstance.Locked); }
			set
			{				
				this.ValidateStringProperty("Locked", this.Locked, value, this.PocoInstance.Locked, allowNullOrWhiteSpace: true, maxLength: 255, isSharedOrAuthoredName: false, setPocoValue: SetPocoLocked, onChanging: delegate (string newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLocked(string newValue)
		{
		   this.PocoInstance.Locked = newValue;
		}

		[DataMember]
		public Nullable<DateTime> DateCreated
		{
			get { return base.GetPropertyValue("DateCreated", this.PocoInstance.DateCreated); }
			set
			{				
				this.ValidateDateTimeProperty("DateCreated", this.DateCreated, value, this.PocoInstance.DateCreated, setPocoValue: SetPocoDateCreated, onChanging: delegate (Nullable<DateTime> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoDateCreated(Nullable<DateTime> newValue)
		{
		   this.PocoInstance.DateCreated = newValue;
		}

		[DataMember]
		public Nullable<DateTime> DateLastModified
		{
			get { return base.GetPropertyValue("DateLastModified", this.PocoInstance.DateLastModified); }
			set
			{				
				this.ValidateDateTimeProperty("DateLastModified", this.DateLastModified, value, this.PocoInstance.DateLastModified, setPocoValue: SetPocoDateLastModified, onChanging: delegate (Nullable<DateTime> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoDateLastModified(Nullable<DateTime> newValue)
		{
		   this.PocoInstance.DateLastModified = newValue;
		}

		[DataMember]
		public int OwningAuthorId
		{
			get { return base.GetPropertyValue("OwningAuthorId", this.PocoInstance.OwningAuthorId); }
			set
			{
				_dbCompositeKeysString=null;
			
				this.ValidateIntNonReferenceIdProperty("OwningAuthorId", this.OwningAuthorId, value, this.PocoInstance.OwningAuthorId, setPocoValue: SetPocoOwningAuthorId, onChanging: delegate (int newValue){OnOwningAuthorIdChanging(newValue);}, onChanged: () => {} );
			}
		}

		private void OnOwningAuthorIdChanging(int value)
	    {
		   Callemex.ExtensionMethods.ValidateSettingOfAuthorId(this, value, this.PocoInstance.OwningAuthorId, "OwningAuthorId");	
		}

	    private void SetPocoOwningAuthorId(int newValue)
		{
		   this.PocoInstance.OwningAuthorId = newValue;
		}

		[DataMember]
		public int CreatorAuthorId
		{
			get { return base.GetPropertyValue("CreatorAuthorId", this.PocoInstance.CreatorAuthorId); }
			set
			{				
				this.ValidateIntNonReferenceIdProperty("CreatorAuthorId", this.CreatorAuthorId, value, this.PocoInstance.CreatorAuthorId, setPocoValue: SetPocoCreatorAuthorId, onChanging: delegate (int newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoCreatorAuthorId(int newValue)
		{
		   this.PocoInstance.CreatorAuthorId = newValue;
		}

		[DataMember]
		public Nullable<int> LockingAuthorId
		{
			get { return base.GetPropertyValue("LockingAuthorId", this.PocoInstance.LockingAuthorId); }
			set
			{				
				this.ValidateIntNonReferenceIdProperty("LockingAuthorId", this.LockingAuthorId, value, this.PocoInstance.LockingAuthorId, setPocoValue: SetPocoLockingAuthorId, onChanging: delegate (Nullable<int> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLockingAuthorId(Nullable<int> newValue)
		{
		   this.PocoInstance.LockingAuthorId = newValue;
		}

		[DataMember]
		public Nullable<int> LastModifiedAuthorId
		{
			get { return base.GetPropertyValue("LastModifiedAuthorId", this.PocoInstance.LastModifiedAuthorId); }
			set
			{				
				this.ValidateIntNonReferenceIdProperty("LastModifiedAuthorId", this.LastModifiedAuthorId, value, this.PocoInstance.LastModifiedAuthorId, setPocoValue: SetPocoLastModifiedAuthorId, onChanging: delegate (Nullable<int> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLastModifiedAuthorId(Nullable<int> newValue)
		{
		   this.PocoInstance.LastModifiedAuthorId = newValue;
		}

		[DataMember]
		public int BaseManagerId
		{
			get { return base.GetPropertyValue("BaseManagerId", this.PocoInstance.BaseManagerId); }
			set
			{
				_dbCompositeKeysString=null;
			
				this.ValidateIntNonReferenceIdProperty("BaseManagerId", this.BaseManagerId, value, this.PocoInstance.BaseManagerId, setPocoValue: SetPocoBaseManagerId, onChanging: delegate (int newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoBaseManagerId(int newValue)
		{
		   this.PocoInstance.BaseManagerId = newValue;
		}

		[DataMember]
		public Nullable<int> CreateById { 
			get { return base.GetPropertyValue("CreateById", this.PocoInstance.CreateById); } 
			internal set 
			{				
				this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, setPocoValue: SetPocoCreateById, onChanging: delegate (Nullable<int> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoCreateById(Nullable<int> newValue)
		{
		   this.PocoInstance.CreateById = newValue;
		}

		[DataMember]
		public Nullable<DateTime> CreateDate { 
			get { return base.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate); } 
			internal set 
			{				
				this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, setPocoValue: SetPocoCreateDate, onChanging: delegate (Nullable<DateTime> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoCreateDate(Nullable<DateTime> newValue)
		{
		   this.PocoInstance.CreateDate = newValue;
		}

		[DataMember]
		public Nullable<int> LastModifyById { 
			get { return base.GetPropertyValue("LastModifyById", this.PocoInstance.LastModifyById); } 
			internal set 
			{				
				this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, setPocoValue: SetPocoLastModifyById, onChanging: delegate (Nullable<int> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLastModifyById(Nullable<int> newValue)
		{
		   this.PocoInstance.LastModifyById = newValue;
		}

		[DataMember]
		public Nullable<DateTime> LastModifyDate { 
			get { return base.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate); } 
			internal set 
			{				
				this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, setPocoValue: SetPocoLastModifyDate, onChanging: delegate (Nullable<DateTime> newValue){}, onChanged: () => {} );
			}
		}

	    private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
		{
		   this.PocoInstance.LastModifyDate = newValue;
		}

#endregion
		
#region Navigation Properties
        
		private TrackableCollection<DisplayInfo> _displayInfoCollection;

        [DataMember]
		internal TrackableCollection<DisplayInfo> DisplayInfoCollection
		{
			get
			{
			    if(_displayInfoCollection == null)
                {
					_displayInfoCollection = new TrackableCollection<DisplayInfo>();
                    foreach(IKingdomPocoEntity ent in this.PocoInstance.DisplayInfoCollection)
                    {
						_displayInfoCollection.Add(ent.GetOrCreateEntity<DisplayInfo>()); 
					}
					_displayInfoCollection.CollectionChanged += FixupDisplayInfoCollection;
				}
				
				return _displayInfoCollection;
			}
		}

#endregion
		
		/// <summary>
        /// Gets name of the enitity set.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "BaseManagerObjectSet";
            }
        }
		
		/// <summary>
        /// Gets the all associated navigation owner entities
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
				var am = new List<ICallemexEntity>();
				if(!this.DisplayInfoCollection.IsNullOrEmpty())
				{   am.AddRange(this.DisplayInfoCollection);}
                return am;
            }            
        }
		
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if(this.IsEntityValid)
			{
				string msg = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
				errorHandler.Invoke(this, new System.Data.ConstraintException(msg));
			}
		}
		
		protected override void ClearNavigationProperties()
		{
		}

		private void FixupDisplayInfoCollection(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing )
            {
                return; 
            }
        
            if (e.NewItems != null)
            {
                foreach (DisplayInfo item in e.NewItems)
                {
				    this.PocoInstance.DisplayInfoCollection.Add(item.PocoInstance);
                    item.BaseManagerObject = this; 
					this.FixupChangeTrackerForAddedItemOneToMany(item, "DisplayInfoCollection");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DisplayInfo item in e.OldItems)
                {
					this.PocoInstance.DisplayInfoCollection.Remove(item.PocoInstance);
				    if (ReferenceEquals(item.BaseManagerObject, this))
                    {
                        item.BaseManagerObject = null; 
                    }
					this.FixupChangeTrackerForRemovedItemOneToMany(item, "DisplayInfoCollection");
                }
            }
        }
		
	    internal override bool IsNaturalKeyModified()
		{	
			return base.ChangeTracker.OriginalValues
				.Any(e => BaseManagerObject.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
		}
		
		internal override bool IsNaturalKeyValid()
		{   
			this.naturalKeyError = "";
			if (!this.ValidateNaturalKey("BaseManagerObject." 
				+ BaseManagerObject.PropertyName.Name, Name))
				return false; 
			if (!this.ValidateNaturalKey("BaseManagerObject." 
				+ BaseManagerObject.PropertyName.OwningAuthorId, OwningAuthorId))
				return false; 
			if (!this.ValidateNaturalKey("BaseManagerObject." 
				+ BaseManagerObject.PropertyName.BaseManagerId, BaseManagerId))
				return false; 
			return true;
		}
 
        private static Dictionary<string,bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
            new Dictionary<string,bool>(){{ "Name",true},
{ "OwningAuthorId",true},
{ "BaseManagerId",true}}; 

		internal override bool IsNaturalKeyRequired(string propertyName)
		{			
			if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
				throw new System.InvalidOperationException("It is not valid property Name");
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
		}
		
		internal override string GetCompositekeysString()
		{	
			StringBuilder sb = new StringBuilder();
			string separator = String.Empty;
			sb.Append(separator);
			if(this.Name.IsNotNull())
			{
				sb.Append(this.Name.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			sb.Append(separator);
			if(this.OwningAuthorId.IsNotNull())
			{
				sb.Append(this.OwningAuthorId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			sb.Append(separator);
			if(this.BaseManagerId.IsNotNull())
			{
				sb.Append(this.BaseManagerId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}
			separator = ":";
			return sb.ToString();        
		}

		internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>()
				{"Name", "OwningAuthorId", "BaseManagerId"});
			}
		}

		internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach(var displayInfo in this.DisplayInfoCollection)
            {
                displayInfo.ParentId = id;
            }
        }
		
		internal override string EntityQueryTableName
		{
			get {return "T_BaseManagerObject"; }
		}

		internal override string EntityQueryOracleTableName
		{
			get {return "T_BASEMANAGEROBJECT"; }
		}		
		
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
		{{"BaseManagerId", "BaseManagerID"}, {"LastModifiedAuthorId", "LastModifiedAuthorID"}, {"OwningAuthorId", "OwningAuthorID"}, {"CreatorAuthorId", "CreatorAuthorID"}, {"LockingAuthorId", "LockingAuthorID"}, {"Id", "ID"}, {"DateLastModified", "DateLastModified"}, {"DateCreated", "DateCreated"}, {"Locked", "Locked"}, {"Locator", "Locator"}, {"Name", "Name"}, {"ObjectKey", "ObjectKey"}, {"CreateById", "CreateByID"}, {"CreateDate", "CreateDate"}, {"LastModifyById", "LastModifyByID"}, {"LastModifyDate", "LastModifyDate"}};

		internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
		{
			get {return _dBAttributeColumnPairs; }
		}

		internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return ((IEnumerable<BaseManagerObject>) entities.Select(e => e as BaseManagerObject).ToList()).AsDataReader();
		}
		
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
		}
		
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            
            var ids = entities.Select(e => e.Id).ToList();       
			var readOnlyPocos = pocoContext.BaseManagerObjectSet.AsNoTracking().WhereIn(e => e.Id, ids);
			var dicPocos = readOnlyPocos.ToDictionary( e => e.Id);
			var idsExisted = readOnlyPocos.Select(e => e.Id).ToList();
            foreach (BaseManagerObject entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsExisted, entity))
                    continue;
                    
                var poco = dicPocos[entity.Id];            
                entity.StopTracking(); 
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }            
        }

		internal void ValidateEntity()
        {
            this.OnOwningAuthorIdChanging(this.OwningAuthorId);
        }
		
		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
		{	this.LastModifyById = id;	}

		/// <summary>
        /// Gets or sets the actual object guid.
        /// </summary>
		internal Guid ActualObjectGuid { get; set;}
		
			  public static class PropertyName
		      {
					public const string Id = "Id";
					public const string ObjectKey = "ObjectKey";
					public const string Name = "Name";
					public const string Locator = "Locator";
					public const string Locked = "Locked";
					public const string DateCreated = "DateCreated";
					public const string DateLastModified = "DateLastModified";
					public const string OwningAuthorId = "OwningAuthorId";
					public const string CreatorAuthorId = "CreatorAuthorId";
					public const string LockingAuthorId = "LockingAuthorId";
					public const string LastModifiedAuthorId = "LastModifiedAuthorId";
					public const string BaseManagerId = "BaseManagerId";					
					public const string CreateById = "CreateById";
					public const string CreateDate = "CreateDate";
					public const string LastModifyById = "LastModifyById";
					public const string LastModifyDate = "LastModifyDate";
					public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(){Name , OwningAuthorId , BaseManagerId });
			  }
    }
    #endregion
}

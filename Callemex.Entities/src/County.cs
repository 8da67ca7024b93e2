namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.Entity;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using System.Text;
	using System.CodeDom.Compiler;
	using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data;
    using Callemex.Data.Objects;

	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
    [KnownType(typeof(Well))]
    [KnownType(typeof(WellNEandOhio))]
    [KnownType(typeof(BoreholeNEandOhio))]
    [KnownType(typeof(TWellNEandOhio))]
    [TableGuid("{D5F6F156-79C2-4EFA-86EB-B0B0CCC13453}")]
    [ObjectGuid("{D5F6F156-79C2-4EFA-86EB-B0B0CCC13453}")]
    public class County : CallemexEntity, IEntityWithAuditUserInfo, IName
    {
        // ========================================================================
        // Poco Property
        // ========================================================================
        internal GARRALIN.Kingdom.POCO.County PocoInstance;

        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {
            { "Name",true },
        };

        // ========================================================================
        // Methods
        // ========================================================================

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<County, GARRALIN.Kingdom.POCO.County, TResult>(kingdomQueryable as IKingdomQueryable<County>, originalExpression as Expression<Func<County, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<County, GARRALIN.Kingdom.POCO.County, TEntity>(kingdomQueryable as IKingdomQueryable<County>, (Expression<Func<County, TEntity>>)null, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.County();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public County()
        {
            InitializeNewEntity();
        }

        internal County(GARRALIN.Kingdom.POCO.County poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public County(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        // ========================================================================
        // Properties
        // ========================================================================

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }



        // ------------------------------------------------------------------------
        // Simple property - Name
        // ------------------------------------------------------------------------

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue<string>("Name", PocoInstance.Name); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false,
                    p => PocoInstance.Name = p,
                    p => { return; }, () => { return; });
            }
        }





        // ------------------------------------------------------------------------
        // Simple property - CreateById
        //
        // This is infrastructure column. Infrastructure columns should not
        // allow to set by developer in entity need the set method for the objects
        // with the intent to create new objects.
        // ------------------------------------------------------------------------

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,
                    p => PocoInstance.CreateById = p,
                    p => { return; }, () => { return; });
            }
        }

        // ------------------------------------------------------------------------
        // Simple property - CreateDate
        //
        // This is infrastructure column. Infrastructure columns should not
        // allow to set by developer in entity need the set method for the objects
        // with the intent to create new objects.
        // ------------------------------------------------------------------------

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,
                    p => PocoInstance.CreateDate = p,
                    p => { return; }, () => { return; });
            }
        }

        // ------------------------------------------------------------------------
        // Simple property - LastModifyById
        //
        // This is infrastructure column. Infrastructure columns should not
        // allow to set by developer in entity need the set method for the objects
        // with the intent to create new objects.
        // ------------------------------------------------------------------------

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById,
                    p => PocoInstance.LastModifyById = p,
                    p => { return; }, () => { return; });
            }
        }

        // ------------------------------------------------------------------------
        // Simple property - LastModifyDate
        //
        // This is infrastructure column. Infrastructure columns should not
        // allow to set by developer in entity need the set method for the objects
        // with the intent to create new objects.
        // ------------------------------------------------------------------------

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,
                    p => PocoInstance.LastModifyDate = p,
                    p => { return; }, () => { return; });
            }
        }


        // ------------------------------------------------------------------------
        // Has Many - Wells
        // ------------------------------------------------------------------------

        
        private TrackableCollection<Well> _wells;

        [DataMember]
        internal TrackableCollection<Well> Wells
        {
            get
            {
                if (_wells == null)
                {
                    _wells = new TrackableCollection<Well>();
                    foreach (var item in PocoInstance.Wells)
                    {
                        _wells.Add(item.GetOrCreateEntity<Well>());
                    }
                    _wells.CollectionChanged += FixupWells;
                }
                return _wells;
            }
        }
        
        // ------------------------------------------------------------------------
        // Has Many - WellNEandOhios
        // ------------------------------------------------------------------------

        
        private TrackableCollection<WellNEandOhio> _wellNEandOhios;

        [DataMember]
        internal TrackableCollection<WellNEandOhio> WellNEandOhios
        {
            get
            {
                if (_wellNEandOhios == null)
                {
                    _wellNEandOhios = new TrackableCollection<WellNEandOhio>();
                    foreach (var item in PocoInstance.WellNEandOhios)
                    {
                        _wellNEandOhios.Add(item.GetOrCreateEntity<WellNEandOhio>());
                    }
                    _wellNEandOhios.CollectionChanged += FixupWellNEandOhios;
                }
                return _wellNEandOhios;
            }
        }
        
        // ------------------------------------------------------------------------
        // Has Many - BoreholeNEandOhios
        // ------------------------------------------------------------------------

        
        private TrackableCollection<BoreholeNEandOhio> _boreholeNEandOhios;

        [DataMember]
        internal TrackableCollection<BoreholeNEandOhio> BoreholeNEandOhios
        {
            get
            {
                if (_boreholeNEandOhios == null)
                {
                    _boreholeNEandOhios = new TrackableCollection<BoreholeNEandOhio>();
                    foreach (var item in PocoInstance.BoreholeNEandOhios)
                    {
                        _boreholeNEandOhios.Add(item.GetOrCreateEntity<BoreholeNEandOhio>());
                    }
                    _boreholeNEandOhios.CollectionChanged += FixupBoreholeNEandOhios;
                }
                return _boreholeNEandOhios;
            }
        }
        
        // ------------------------------------------------------------------------
        // Has Many - TWellNEandOhios
        // ------------------------------------------------------------------------

        
        private TrackableCollection<TWellNEandOhio> _tWellNEandOhios;

        [DataMember]
        internal TrackableCollection<TWellNEandOhio> TWellNEandOhios
        {
            get
            {
                if (_tWellNEandOhios == null)
                {
                    _tWellNEandOhios = new TrackableCollection<TWellNEandOhio>();
                    foreach (var item in PocoInstance.TWellNEandOhios)
                    {
                        _tWellNEandOhios.Add(item.GetOrCreateEntity<TWellNEandOhio>());
                    }
                    _tWellNEandOhios.CollectionChanged += FixupTWellNEandOhios;
                }
                return _tWellNEandOhios;
            }
        }
        
        // ========================================================================

        public override string EntitySetName
        {
            get { return "CountySet"; }
        }

        // ========================================================================
        // IEntity methods
        // ========================================================================

        // Collects all of the entities that are reachable from the current entity
        // through the navigation properties
        override public IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> result = new List<ICallemexEntity>();

                if (!Wells.IsNullOrEmpty()) result.AddRange(Wells);
                if (!WellNEandOhios.IsNullOrEmpty()) result.AddRange(WellNEandOhios);
                if (!BoreholeNEandOhios.IsNullOrEmpty()) result.AddRange(BoreholeNEandOhios);
                if (!TWellNEandOhios.IsNullOrEmpty()) result.AddRange(TWellNEandOhios);
                return result;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        // ========================================================================
        // Fixup methods
        // ========================================================================
        
        /// <summary>
        /// Method called when the Wells collection has changed
        /// </summary>
        private void FixupWells(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (Well item in e.NewItems)
                {
                    PocoInstance.Wells.Add(item.PocoInstance);
                    item.County = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Wells");
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (Well item in e.OldItems)
                {
                    PocoInstance.Wells.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.County, this))
                    {
                        item.County = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "Wells");
                }
            }
        }

        /// <summary>
        /// Method called when the WellNEandOhios collection has changed
        /// </summary>
        private void FixupWellNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (WellNEandOhio item in e.NewItems)
                {
                    PocoInstance.WellNEandOhios.Add(item.PocoInstance);
                    item.County = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "WellNEandOhios");
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (WellNEandOhio item in e.OldItems)
                {
                    PocoInstance.WellNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.County, this))
                    {
                        item.County = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "WellNEandOhios");
                }
            }
        }

        /// <summary>
        /// Method called when the BoreholeNEandOhios collection has changed
        /// </summary>
        private void FixupBoreholeNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (BoreholeNEandOhio item in e.NewItems)
                {
                    PocoInstance.BoreholeNEandOhios.Add(item.PocoInstance);
                    item.County = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "BoreholeNEandOhios");
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (BoreholeNEandOhio item in e.OldItems)
                {
                    PocoInstance.BoreholeNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.County, this))
                    {
                        item.County = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "BoreholeNEandOhios");
                }
            }
        }

        /// <summary>
        /// Method called when the TWellNEandOhios collection has changed
        /// </summary>
        private void FixupTWellNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            
            if (e.NewItems != null)
            {
                foreach (TWellNEandOhio item in e.NewItems)
                {
                    PocoInstance.TWellNEandOhios.Add(item.PocoInstance);
                    item.County = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "TWellNEandOhios");
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (TWellNEandOhio item in e.OldItems)
                {
                    PocoInstance.TWellNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.County, this))
                    {
                        item.County = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TWellNEandOhios");
                }
            }
        }
        
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("County.Name", this.Name)) return false;
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        //This method is needed for updating key in database;
        internal override string GetCompositekeysString()
        {
            var builder = new StringBuilder();
            string separator = "";
            builder.Append(separator);
            if (this.Name.IsNotNull()) builder.Append(this.Name.ToString(CultureInfo.InvariantCulture));
            separator = ":";
            return builder.ToString();
        }

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new List<string> { "Name" }.AsReadOnly();
            }
        }

        /// <summary>
        /// This method will set id for the entity and update the association Id of its related entities.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            
            foreach (var item in Wells.ToList()) item.CountyId = id <= 0 ? (int?)null : id;
            foreach (var item in WellNEandOhios.ToList()) item.CountyId = id <= 0 ? (int?)null : id;
            foreach (var item in BoreholeNEandOhios.ToList()) item.CountyId = id <= 0 ? (int?)null : id;
            foreach (var item in TWellNEandOhios.ToList()) item.CountyId = id <= 0 ? (int?)null : id;
        }

        /// <summary>
        /// Property that is used in building queries.  It is used directly in building a string for the raw sql
        /// query and also by the change tracking query fixup logic
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_RefCounty";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_REFCOUNTY";
            }
        }

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
            {
                { "Name",  "Name" },
                { "Id",  "Id" },
                { "CreateById",  "CreateByID" },
                { "CreateDate",  "CreateDate" },
                { "LastModifyById",  "LastModifyByID" },
                { "LastModifyDate",  "LastModifyDate" },
            };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        }
        #region Bulk Insert /Update
        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as County).ToList().AsDataReader();
        }
        #endregion

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            List<int> ids = entities.Select(e => e.Id).ToList();
            var v = pocoContext.CountySet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.County> v2 = v.ToDictionary(e => e.Id);
            #region Fast solution
            List<int> idsFromDb = v.Select(e => e.Id).ToList();
           
            #endregion           

            foreach (County data in entities)
            {
                //NOTE: this is modified Method for Bulk Load. 
                //This step is very important since it will check if entity has invalid Id which does not exsit in teh database.
                if (IdDoesNotExistsInDatabase(idsFromDb, data)) continue;

                GARRALIN.Kingdom.POCO.County poco = v2[data.Id];
                data.StopTracking();

                // to raise a flag that will remain true for the life of the entity.
                data.BulkActions |= BulkActionFlags.BulkLoad;
                data.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                data.RemoveModifiedNavigationPropertyFromModifiedList();

                // To force the back fixup to keep data
                data.StartTracking();
            }
        }
        #region IValidator
        internal void ValidateEntity()
        {
        }
        #endregion
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { "Name" });
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

    }
}

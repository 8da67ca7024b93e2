namespace Callemex.Entities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.Diagnostics.CodeAnalysis;
    using Callemex;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Entities.Properties;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.CodeDom.Compiler;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuidAttribute("{70A0003B-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A0003B-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TWellFootage: CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
    {
        #region private fields
        internal GARRALIN.Kingdom.POCO.TWellFootage PocoInstance;
    
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TWellFootage, GARRALIN.Kingdom.POCO.TWellFootage, TResult>(kingdomQueryable as IKingdomQueryable<TWellFootage>, originalExpression as System.Linq.Expressions.Expression<Func<TWellFootage, TResult>>, currentAuthorId);
        }
    
        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TWellFootage, TEntity>> dynamicCast = null;
            return new SelectedKingdomQueryable<TWellFootage, GARRALIN.Kingdom.POCO.TWellFootage, TEntity>(kingdomQueryable as IKingdomQueryable<TWellFootage>, dynamicCast, currentAuthorId);
        }
    
        #endregion
    
        #region Construction
    
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TWellFootage();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
    
        /// <summary>
        /// Default Constructor for the TWellFootage object. This object should only be added to a EntityCollection. The EntityCollection code uses this constructor to create new TWellFootage objects.
        /// </summary>
        public TWellFootage()
        {
            InitializeNewEntity();
        }
        
        /// <summary>
        /// This Constructor is used to wrap an existing database object.
        /// </summary>
        /// <param name="poco">The POCO database entity that is being represented by this object.</param>
        internal TWellFootage(GARRALIN.Kingdom.POCO.TWellFootage poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
    
        /// <summary>
        /// Default Constructor for the TWellFootage object specifying the inital CRUD state for this object.
        /// </summary>
        public TWellFootage(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion
    
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        
        #region Primitive Properties
        
        [DataMember()]
        public System.Nullable<int> WellLocationId
        {
            get
            {
                return GetNullableIdValue("WellLocationId", this.PocoInstance.WellLocationId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("WellLocationId", this.WellLocationId, value, this.PocoInstance.WellLocationId, SetPocoWellLocationId, (newValue) => { }, () => { });
            }
        }
        private void SetPocoWellLocationId(System.Nullable<int> newValue)
        {
            PocoInstance.WellLocationId = newValue;
        }
        
        [DataMember()]
        public System.Nullable<double> NorthSouthFootage
        {
            get
            {
                return GetPropertyValue("NorthSouthFootage", this.PocoInstance.NorthSouthFootage);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "NorthSouthFootage", this.NorthSouthFootage, value, this.PocoInstance.NorthSouthFootage, SetPocoNorthSouthFootage, (newValue) => { }, () => { });
            }
        }
        private void SetPocoNorthSouthFootage(System.Nullable<double> newValue)
        {
            PocoInstance.NorthSouthFootage = newValue;
        }
        
        [DataMember()]
        public string NorthSouthDirection
        {
            get
            {
                return GetPropertyValue("NorthSouthDirection", this.PocoInstance.NorthSouthDirection);
            }
            set
            {
                ValidateStringProperty("NorthSouthDirection", this.NorthSouthDirection, value, this.PocoInstance.NorthSouthDirection, true, -1, false, SetPocoNorthSouthDirection, (newValue) => { }, () => { });
            }
        }
        private void SetPocoNorthSouthDirection(string newValue)
        {
            PocoInstance.NorthSouthDirection = newValue;
        }
        
        [DataMember()]
        public System.Nullable<double> EastWestFootage
        {
            get
            {
                return GetPropertyValue("EastWestFootage", this.PocoInstance.EastWestFootage);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "EastWestFootage", this.EastWestFootage, value, this.PocoInstance.EastWestFootage, SetPocoEastWestFootage, (newValue) => { }, () => { });
            }
        }
        private void SetPocoEastWestFootage(System.Nullable<double> newValue)
        {
            PocoInstance.EastWestFootage = newValue;
        }
        
        [DataMember()]
        public string EastWestDirection
        {
            get
            {
                return GetPropertyValue("EastWestDirection", this.PocoInstance.EastWestDirection);
            }
            set
            {
                ValidateStringProperty("EastWestDirection", this.EastWestDirection, value, this.PocoInstance.EastWestDirection, true, -1, false, SetPocoEastWestDirection, (newValue) => { }, () => { });
            }
        }
        private void SetPocoEastWestDirection(string newValue)
        {
            PocoInstance.EastWestDirection = newValue;
        }
        
        [DataMember()]
        public string FootageReference
        {
            get
            {
                return GetPropertyValue("FootageReference", this.PocoInstance.FootageReference);
            }
            set
            {
                ValidateStringProperty("FootageReference", this.FootageReference, value, this.PocoInstance.FootageReference, true, -1, false, SetPocoFootageReference, (newValue) => { }, () => { });
            }
        }
        private void SetPocoFootageReference(string newValue)
        {
            PocoInstance.FootageReference = newValue;
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
            }
        }
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        
        [DataMember()]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue("CreateBy", this.PocoInstance.CreateBy);
            }
            set
            {
                ValidateStringProperty("CreateBy", this.CreateBy, value, this.PocoInstance.CreateBy, true, -1, false, SetPocoCreateBy, (newValue) => { }, () => { });
            }
        }
        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }
        
        [DataMember()]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
            }
        }
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        
        [DataMember()]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue("LastModifyBy", this.PocoInstance.LastModifyBy);
            }
            set
            {
                ValidateStringProperty("LastModifyBy", this.LastModifyBy, value, this.PocoInstance.LastModifyBy, true, -1, false, SetPocoLastModifyBy, (newValue) => { }, () => { });
            }
        }
        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }
        
        [DataMember()]
        public System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
            }
        }
        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        
        [DataMember()]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
            }
        }
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        
        [DataMember()]
        public System.Nullable<int> FootageType
        {
            get
            {
                return GetPropertyValue("FootageType", this.PocoInstance.FootageType);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("FootageType", this.FootageType, value, this.PocoInstance.FootageType, SetPocoFootageType, (newValue) => { }, () => { });
            }
        }
        private void SetPocoFootageType(System.Nullable<int> newValue)
        {
            PocoInstance.FootageType = newValue;
        }
        
        [DataMember()]
        public string SectionCornerReference
        {
            get
            {
                return GetPropertyValue("SectionCornerReference", this.PocoInstance.SectionCornerReference);
            }
            set
            {
                ValidateStringProperty("SectionCornerReference", this.SectionCornerReference, value, this.PocoInstance.SectionCornerReference, true, -1, false, SetPocoSectionCornerReference, (newValue) => { }, () => { });
            }
        }
        private void SetPocoSectionCornerReference(string newValue)
        {
            PocoInstance.SectionCornerReference = newValue;
        }
        
        [DataMember()]
        public string QuarterCallReference
        {
            get
            {
                return GetPropertyValue("QuarterCallReference", this.PocoInstance.QuarterCallReference);
            }
            set
            {
                ValidateStringProperty("QuarterCallReference", this.QuarterCallReference, value, this.PocoInstance.QuarterCallReference, true, -1, false, SetPocoQuarterCallReference, (newValue) => { }, () => { });
            }
        }
        private void SetPocoQuarterCallReference(string newValue)
        {
            PocoInstance.QuarterCallReference = newValue;
        }
        
        [DataMember()]
        public string LineDirection
        {
            get
            {
                return GetPropertyValue("LineDirection", this.PocoInstance.LineDirection);
            }
            set
            {
                ValidateStringProperty("LineDirection", this.LineDirection, value, this.PocoInstance.LineDirection, true, -1, false, SetPocoLineDirection, (newValue) => { }, () => { });
            }
        }
        private void SetPocoLineDirection(string newValue)
        {
            PocoInstance.LineDirection = newValue;
        }
        
    
        /// <summary>
        /// Constant string representation of the entity set name.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "TWellFootageSet";
            }
        }
    
        /// <summary>
        /// All Navigation entities that are 1 level away from this entity.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> result = new List<ICallemexEntity>();
                return result;
            }
        }
    
        /// <summary>
        /// mark all the child entity or arbitrary level as invalid
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                 errorHandler(this, new ConstraintException(errorMessage));    
            }
        }
        #endregion
    
        #region Connected Properties
        
        
        #endregion
    
        #region Helper Methods
        
        /// <summary>
        /// Clears Navigation Properties.  Used for when entities need to be disposed.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }
    
    
        /// <summary>
        /// Specifies the table name in the database where this entity comes from.
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_WellFootage";
            }
        }

        /// <summary>
        /// Specifies the table name in oracle database where this entity comes from.
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_WELLFOOTAGE";
            }
        }

        /// <summary>
        /// Attribute name and database table column name pairs
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
                                                                               {				
                                                                               
                                                                                        { "LineDirection", "LineDirection" },
                                                                                        { "QuarterCallReference", "QuarterCallReference" },
                                                                                        { "SectionCornerReference", "SectionCornerReference" },
                                                                                        { "FootageType", "FootageType" },
                                                                                        { "LastModifyBy", "LastModifyBy" },
                                                                                        { "LastModifyDate", "LastModifyDate" },
                                                                                        { "CreateBy", "CreateBy" },
                                                                                        { "CreateDate", "CreateDate" },
                                                                                        { "Id", "ID" },
                                                                                        { "WellLocationId", "WellLocationID" },
                                                                                        { "NorthSouthFootage", "NSFootage" },
                                                                                        { "NorthSouthDirection", "NSDirection" },
                                                                                        { "EastWestFootage", "EWFootage" },
                                                                                        { "EastWestDirection", "EWDirection" },
                                                                                        { "FootageReference", "FootageReference" },
                                                                                        { "CreateById", "CreateByID" },
                                                                                        { "LastModifyById", "LastModifyByID" } 
        };

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Data.Objects.ICallemexEntity> entities)
        {
            return (from e in entities select e as TWellFootage).ToList().AsDataReader();
        }

        #endregion

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // sanity check the input
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            // The entity to be updated may have been deleted from the database
            // manually, so this entity can only be marked to be added
            // when UpdateModel is called
            // get the id list of the entity
            var idList = entities.Select(e => e.Id).ToList();
            // find the pocoEntity that corresponds to each id in the above id List
            var pocoEntityWhereIdIn = (from e in pocoContext.TWellFootageSet.AsNoTracking().WhereIn(e => e.Id, idList) select e); 
            // create a dictionary for it
            var dicOfIdToquery = pocoEntityWhereIdIn.ToDictionary(e => e.Id);
            // find a list of ids present in the database
            // the keys can be different if certain objects are deleted from db manually by someone i.e. (delete from [TSubject] where id = 1)
            var idToUpdate = (from e in pocoEntityWhereIdIn select e.Id).ToList();
            foreach (TWellFootage entity in ((IEnumerable)entities))
            {
                // skip entities whose rows no longer exist in the database
                if (IdDoesNotExistsInDatabase(idToUpdate, entity))
                {
                    continue;
                }
                // at this point, the dictionarary contence the the pocoEntity with
                // the Id, and refresh the local valueas if someone has changed values in the local database
                var pocoEntity = dicOfIdToquery[entity.Id];
                
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
    
        internal void ValidateEntity()
        {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
    
        #region Nested type to support schema-to-object mapping
        
        public static class PropertyName
        {
            public const string Id = "Id";
        	public const string WellLocationId = "WellLocationId";
        	public const string NorthSouthFootage = "NorthSouthFootage";
        	public const string NorthSouthDirection = "NorthSouthDirection";
        	public const string EastWestFootage = "EastWestFootage";
        	public const string EastWestDirection = "EastWestDirection";
        	public const string FootageReference = "FootageReference";
        	public const string CreateDate = "CreateDate";
        	public const string CreateBy = "CreateBy";
        	public const string LastModifyDate = "LastModifyDate";
        	public const string LastModifyBy = "LastModifyBy";
        	public const string CreateById = "CreateById";
        	public const string LastModifyById = "LastModifyById";
        	public const string FootageType = "FootageType";
        	public const string SectionCornerReference = "SectionCornerReference";
        	public const string QuarterCallReference = "QuarterCallReference";
        	public const string LineDirection = "LineDirection";
        }
        #endregion

        /// <summary>
        /// Takes the footage values of the footage view, as stored.
        /// </summary>
        internal void SetProperties(WellFootage entity)
        {
            FootageType = entity.FootageType_;
            NorthSouthFootage = entity.NorthSouthFootage_;
            NorthSouthDirection = entity.NorthSouthDirection_;
            EastWestFootage = entity.EastWestFootage_;
            EastWestDirection = entity.EastWestDirection_;
            FootageReference = entity.FootageReference_;
            LineDirection = entity.LineDirection_;
            SectionCornerReference = entity.SectionCornerReference_;
            QuarterCallReference = entity.QuarterCallReference_;
        }
        }
    }

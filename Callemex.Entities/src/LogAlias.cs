using System;
using System.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using Callemex;
using Callemex.Data.Objects;
using System.Linq;
using Callemex.Entities;
using Callemex.Entities.Files;

namespace Callemex.Entities
{
    /// <summary>
    /// Log alias entity which delegates its values to a Kingdom POCO object.
    /// </summary>
    [DataContractAttribute(IsReference=true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(LogNameAlias))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public partial class LogAlias : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        internal GARRALIN.Kingdom.POCO.LogAlias PocoInstance;

		#region Factory Method

        /// <summary>
        /// Creates a selected queryable over LogAlias which wraps the POCO query.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogAlias, GARRALIN.Kingdom.POCO.LogAlias, TResult>(kingdomQueryable as IKingdomQueryable<LogAlias>, originalExpression as System.Linq.Expressions.Expression<System.Func<LogAlias, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Creates a selected queryable over LogAlias which wraps the POCO query.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<LogAlias, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<LogAlias, GARRALIN.Kingdom.POCO.LogAlias, TEntity>(kingdomQueryable as IKingdomQueryable<LogAlias>, originalExpression, currentAuthorId);
        }

        /// <summary>private method- initialize a new LogAlias instance.</summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LogAlias();
		    BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}
		
		/// <summary>constructor to create a new LogAlias instance.</summary>
        public LogAlias() : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// internal constructor to create a new LogAlias instance.
        /// </summary>
        /// <param name="poco">
        /// The Kingdom POCO object to which calls are delegated.
        /// </param>
        internal LogAlias(GARRALIN.Kingdom.POCO.LogAlias poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>constructor to create a new LogAlias instance.</summary>
        /// <param name="option">Using CRUDOption to create an instance of this class.</param>
        public LogAlias(CRUDOption option) : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion Factory Method

        #region ICallemexPocoEntity interface

        /// <summary>ICallemexPocoEntity which is bound to a Kingdom Object.</summary>
        /// <value>GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity</value>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        #endregion

		#region Primitive Properties

        /// <summary>the log alias owning author id property.</summary>
        /// <value>System.Int32</value>
        [DisplayName("Log alias owning author id")]
        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue<int>("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, delegate(int newValue) { OnOwningAuthorIdChanging(newValue); }, delegate() {  });
            }
        }

        /// <summary> Warning: Do not edit this method unless you have too.</summary>
        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }
        /// <summary>the log alias name property.</summary>
        /// <value>System.String</value>
        [DisplayName("Log alias name")]
        [DataMember]
        public string LogAliasName
        {
            get { return GetPropertyValue<string>("LogAliasName", PocoInstance.LogAliasName); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("LogAliasName", LogAliasName, value, PocoInstance.LogAliasName, true, 255, true, SetPocoLogAliasName, delegate(string newValue) {  }, delegate() {  });
            }
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoLogAliasName(string newValue)
        {
            PocoInstance.LogAliasName = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set { ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, delegate(int? newValue) {  }, delegate() {  }); }
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate); }
            internal set { ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, delegate(DateTime? newValue) {  }, delegate() {  }); }
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set { ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, delegate(int? newValue) {  }, delegate() {  }); }
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set { ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, delegate(DateTime? newValue) {  }, delegate() {  }); }
        }

        /// <summary>Lookup value is used to update the relationship holder.</summary>
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

		#endregion

		#region Navigation Properties ("LogNameAliases")

        /// <summary>Relationships: LogAlias ==> LogNameAlias</summary>
        /// <keyword>navigation property, public</keyword>
        [DataMember]
        public TrackableCollection<LogNameAlias> LogNameAliases
        {
            get
            {
                if (_logNameAliases == null)
                {
                    _logNameAliases = new TrackableCollection<LogNameAlias>();
                    foreach (var item in PocoInstance.LogNameAliases)
                    {
                        _logNameAliases.Add(item.GetOrCreateEntity<LogNameAlias>());
                    }
                    _logNameAliases.CollectionChanged += FixupLogNameAliases;
                }
                return _logNameAliases;
            }
        }
        private TrackableCollection<LogNameAlias> _logNameAliases;

		#endregion

		#region AllNavigationEntities Property

        /// <summary>Serializable property of EDMX entity's EntitySetName</summary>
        /// <value>LogAliasSet</value>
        public override string EntitySetName
        {
            get { return "LogAliasSet"; }
        }

        /// <summary>Gets all associated child entities.</summary>
        public override System.Collections.Generic.IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var allChildEntities = new System.Collections.Generic.List<ICallemexEntity>();
                if (!LogNameAliases.IsNullOrEmpty()) allChildEntities.AddRange(LogNameAliases);
                return allChildEntities;
            }
        }

        /// <summary>
        /// Reports this entity to the error handler as invalid under its parent entity.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, System.Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(msg));
            }
        }

        /// <summary>Clears the navigation properties.</summary>
        protected override void ClearNavigationProperties()
        {
        }
        #endregion AllNavigationEntities Property

		#region Observable association fixup

        /// <summary>
        /// OneToMany
        ///     principal - LogAlias
        ///     dependent - LogNameAlias
        /// </summary>
        /// <param name="sender">sendert to Collection change</param>
        /// <param name="e">Collection change arguments</param>
        private void FixupLogNameAliases(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LogNameAlias item in e.NewItems)
                {
                    PocoInstance.LogNameAliases.Add(item.PocoInstance);
                    item.LogAlias = this;

                    FixupChangeTrackerForAddedItemOneToMany(item, "LogNameAliases");
                }
            }

            if (e.OldItems != null)
            {
                foreach (LogNameAlias item in e.OldItems)
                {
                    PocoInstance.LogNameAliases.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.LogAlias, this))
                    {
                        item.LogAlias = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "LogNameAliases");
                }
            }
        }
        #endregion
		
		

		#region IsNaturalKeyModified

        /// <summary>
        /// Are properties that comprise the business key that form the deduplication rule for this EDMX.Entity?
        /// </summary>
        /// <returns>true - business key is modified; otherwise, false</returns>
        internal override bool IsNaturalKeyModified()
        {
            // If the entityKeyNames contains at least one name of a modified item.
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        #endregion

        #region IsNaturalKeyValid

        /// <summary>
        /// Are the values that comprise the business key valid?
        /// </summary>
        /// <returns>true - business key is valid; otherwise, false if any error</returns>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("LogAlias.OwningAuthorId", OwningAuthorId)) return false;
            if (!ValidateNaturalKey("LogAlias.LogAliasName", LogAliasName)) return false;
            return true;
        }

        #endregion

        #region IsNaturalKeyRequired

        /// <summary>Determine any given natual key property is mandatory</summary>
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName)) throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #region IsNaturalKeyAndRequiredProperty directory
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
               { "OwningAuthorId", true },
               { "LogAliasName", true },
        };
        #endregion
        #endregion


        #region GetCompositekeysString

        /// <summary>
        /// This is a signature of the entity. 
        /// It is applied for caching feature, which let us know whether this entity is in the cache or not. 
        /// </summary>
        /// <returns>a string, comprised of key properties</returns>
        internal override string GetCompositekeysString()
        {
            StringBuilder sb = new StringBuilder();
            string delimiter = string.Empty;
            sb.Append(delimiter);
            if (OwningAuthorId.IsNotNull())
            {
                sb.Append(OwningAuthorId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            delimiter = ":";
            sb.Append(delimiter);
            if (LogAliasName.IsNotNull())
            {
                sb.Append("" + LogAliasName.ToString());
            }
            delimiter = ":";
            return sb.ToString();
        }

        #endregion

        #region CompositeKeys

        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<string>(new List<string> { "OwningAuthorId", "LogAliasName" }); }
        }
        #endregion

        #region Update entity's associated entitie's "ByID" property

        /// <summary>
        /// Sets the id and updates the reference id of each child entity.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in LogNameAliases)
            {
                item.LogAliasId = id;
            }
        }

        #endregion

		#region View

        public override bool IsView
        {
            get { return true; }
        }

		
		/// <summary>SQL Server query which provides the rows of this entity.</summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT DISTINCT lna.OwningAuthorID, lna.LogNameID AS ID, nm.Name AS LogAliasName,
                lna.CreateByID, lna.CreateDate, lna.LastModifyByID, lna.LastModifyDate
              FROM T_LogNameAlias AS lna
              INNER JOIN T_Name AS nm ON lna.LogNameID = nm.ID
              INNER JOIN T_NameSpace AS ns ON nm.NameSpaceID = ns.ID AND ns.Name = 'LogData'
            ";
            }
        }

        /// <summary>Oracle query which provides the rows of this entity.</summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT DISTINCT LNA.OWNINGAUTHORID, LNA.LOGNAMEID ID, NM.NAME LOGALIASNAME,
                LNA.CREATEBYID, LNA.CREATEDATE, LNA.LASTMODIFYBYID, LNA.LASTMODIFYDATE
              FROM T_LOGNAMEALIAS LNA
              INNER JOIN T_NAME NM ON LNA.LOGNAMEID = NM.ID
              INNER JOIN T_NAMESPACE NS ON NM.NAMESPACEID = NS.ID AND NS.NAME = 'LogData'
            ";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
		
		/// <summary>
		/// Internal use.
		/// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
{ "LogAliasName", "LogAliasName" },
{ "OwningAuthorId", "OwningAuthorID" },
{ "Id", "ID" },
{ "CreateById", "CreateByID" },
{ "CreateDate", "CreateDate" },
{ "LastModifyById", "LastModifyByID" },
{ "LastModifyDate", "LastModifyDate" },
        };

        /// <summary>
        /// It is used to bulk insert records using IDataReader interface.
        /// </summary>
        /// <param name="entities">Entity list on which "ApplyChange" API is made.</param>
        /// <returns>IDataReader object</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (entities.Select(e => e as LogAlias).ToList()).AsDataReader();
        }

		#endregion

        #region RemoveModifiedNavigationPropertyFromModifiedList

        /// <summary>remove one or many navigation properties from modified list.</summary>
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        }

        #endregion

        #region UpdateEntitysFromDb

        /// <summary>Refresh the entity list.</summary>
        /// <param name="context">Object context</param>
        /// <param name="pocoContext">Kingdom POCO object context</param>
        /// <param name="entities">all poco reference object</param>
        /// <param name="currentAuthorId">current author id</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, System.Collections.Generic.List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            var ids = entities.Select(e => e.Id).ToList();

            // Get all related poco objects from the database
            var pocoEntities = pocoContext.LogAliasSet.AsNoTracking().WhereIn(e => e.Id, ids);

            // Entities whose id is not in the database are skipped.
            var dictionary = pocoEntities.ToDictionary(e => e.Id);
            var allIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (LogAlias entity in entities)
            {
                if (IdDoesNotExistsInDatabase(allIds, entity)) continue;
                var poco = dictionary[entity.Id];

                // Stop the change tracking since reset the property one by one, otherwise
                // all orginal value are chagned.
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
		#endregion
		
		#region ValidateEntity

        /// <summary>Validate the entity properties.</summary>
        internal void ValidateEntity()
        {
        OnOwningAuthorIdChanging(OwningAuthorId);
        }
		#endregion

        #region Implementation of IEntityWithAuditUserInfo

        /// <summary>
        /// Sets the id of the last modifying user.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        #region Property name string directory

        /// <summary>
        /// Supply the property name variable directory
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string LogAliasName = "LogAliasName";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string> { LogAlias.PropertyName.OwningAuthorId, LogAlias.PropertyName.LogAliasName };
        }
        #endregion
    }
}

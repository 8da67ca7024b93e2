/*
 * Wraps a DB.AuditUser poco as a tracked entity whose single business field, UserName, is also its
 * natural key and its only composite-key part. Getters read through GetPropertyValue or
 * GetNullableIdValue. Setters pass the property name, old and new values, the old poco value and a
 * poco-writing action to the base validation helpers. The audit fields have internal setters, and
 * LastModifyById can also be set through IEntityWithAuditUserInfo. Query helpers supply table and
 * column names and turn entities into a data reader, and bulk loading refreshes entities from
 * untracked database rows.
 */
namespace Callemex.Entities
{
    extern alias CallemexPocoEntitiesAlias;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex.Data.Objects;

    using CallemexPocoEntitiesAlias;
    using DB = CallemexPocoEntitiesAlias::GARRALIN.Kingdom.POCO;

    #region Entity Class

    /// <summary>
    /// Entity with no navigation properties; IsReference preserves object identity during
    /// data-contract serialization.
    /// </summary>
    [DataContract(IsReference = true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{1307158A-DDED-4B1E-BA7E-131A79153CEA}")]
    [ObjectGuidAttribute("{1307158A-DDED-4B1E-BA7E-131A79153CEA}")]
    public class AuditUser : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Private Methods

        #region Setter and Getter

        /// <summary>
        /// The wrapped poco; every property reads and writes through it, so a constructor must set
        /// it before any property is used.
        /// </summary>
        internal DB.AuditUser PocoInstance;

        /// <summary>
        /// Natural-key properties mapped to whether each is required; UserName is the only entry
        /// and it is required.
        /// </summary>
        private static Dictionary<String, Boolean> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool> { { "UserName", true } };
        /// <summary>
        /// Maps entity property names to column names, e.g. Id to ID and CreateById to CreateByID;
        /// DBAttributeColumnPairs returns this shared instance.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> { { "UserName", "UserName" }, { "Id", "ID" }, { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" } };

        #endregion Setter and Getter

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Query selection over AuditUser with DB.AuditUser as the poco type; the as casts yield
        /// null when TEntity is not AuditUser.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, 
            Expression<Func<TEntity, TResult>> originalExpression, 
            int currentAuthorId)
        {              
            return new SelectedKingdomQueryable<AuditUser, DB.AuditUser, TResult>(
                kingdomQueryable as IKingdomQueryable<AuditUser>, 
                originalExpression as Expression<Func<AuditUser, TResult>>, 
                currentAuthorId);
        }


        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // A null projection means whole entities are selected.
            Expression<Func<AuditUser, TEntity>> originalExpression = null; 
            return
                new SelectedKingdomQueryable<AuditUser, DB.AuditUser, TEntity>(
                kingdomQueryable as IKingdomQueryable<AuditUser>, 
                originalExpression, 
                currentAuthorId);
        }

        #endregion Public Methods

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new DB.AuditUser();
            // A new poco starts as Added with the Create option, so change tracking treats it as a
            // new row.
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public AuditUser()
        {
            InitializeNewEntity();
        }

        internal AuditUser(DB.AuditUser poco)
        {
            PocoInstance = poco;
            // A wrapped existing row starts Unchanged with no CRUD option.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public AuditUser(CRUDOption option)
        {
            InitializeNewEntity();
            // Assigned after InitializeNewEntity so that the caller's option replaces the Create
            // default.
            this.EntityCRUDOption = option;
        }
        #endregion Constructors

        #region Properties

        internal override DB.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }


        [DisplayName("Windows User Name")]
        [DataMember]
        public System.String UserName
        {
            get
            {
                // Reads through GetPropertyValue, keyed by the property name constant, with the
                // poco's value passed alongside.
                return GetPropertyValue(PropertyName.UserName, PocoInstance.UserName);
            }
            set
            {
                 // UserName is the only key part, so the cached key string is dropped to keep a
                 // string built from the old name from being reused.
                 this._dbCompositeKeysString = null;
                // Passed as required, and both fixup actions are no-ops because UserName is not a
                // foreign key.
                ValidateStringProperty(
					"UserName",										// Name of the property in string
                    UserName,											// Old property value
                    value,											// New property value
                    PocoInstance.UserName,							// Old Poco property value
                    true,											// Is the proprty required
                    -1,												// Max string length
                    false,											// Check to strip trailing blank
                    SetPocoUserName,             					// Action - Set poco value
                    newValue => { },								// Action - FK fixup for new value
                    () => { }										// Action - FK fixup for existing value
					);
            }
        }

        /// <summary>
        /// Handed to the validation helper as the action that writes the new value into the poco.
        /// </summary>
        void SetPocoUserName(string newValue)
        {
            PocoInstance.UserName = newValue; 
        }
        
        [DataMember]
        public System.Nullable<System.Int32> CreateById
        {
            get
            {
                // Read through GetNullableIdValue with the property name and the poco's nullable
                // value.
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            // The setter is internal, so only code in this assembly can record who created the
            // row.
            internal set
            {
                // Validated as a plain integer rather than a reference Id, so the fixup actions
                // stay empty.
                ValidateIntNonReferenceIdProperty(
					"CreateById",										// Name of the property in string
                    CreateById,											// Old property value
                    value,											// New property value
                    PocoInstance.CreateById,							// Old Poco property value
                    SetPocoCreateById,             					// Action - Set poco value
                    newValue => { },								// Action - FK fixup for new value
                    () => { }										// Action - FK fixup for existing value
					);
            }
        }

        void SetPocoCreateById(System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue; 
        }
        
        [DataMember]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                // Read through GetPropertyValue like UserName; the poco holds the nullable date.
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                // Validated as a date, with no fixup because the date is not a key.
                ValidateDateTimeProperty(
					"CreateDate",										// Name of the property in string
                    CreateDate,											// Old property value
                    value,											// New property value
                    PocoInstance.CreateDate,							// Old Poco property value
                    SetPocoCreateDate,             					// Action - Set poco value
                    newValue => { },								// Action - FK fixup for new value
                    () => { }										// Action - FK fixup for existing value
					);
            }
        }

        void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue; 
        }
        
        [DataMember]
        public System.Nullable<System.Int32> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            // Internal setter; outside code reaches it through
            // IEntityWithAuditUserInfo.SetLastModifyById.
            internal set
            {
                ValidateIntNonReferenceIdProperty(
					"LastModifyById",										// Name of the property in string
                    LastModifyById,											// Old property value
                    value,											// New property value
                    PocoInstance.LastModifyById,							// Old Poco property value
                    SetPocoLastModifyById,             					// Action - Set poco value
                    newValue => { },								// Action - FK fixup for new value
                    () => { }										// Action - FK fixup for existing value
					);
            }
        }

        void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue; 
        }
        
        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                // Same date validation as CreateDate, writing the poco through
                // SetPocoLastModifyDate.
                ValidateDateTimeProperty(
					"LastModifyDate",										// Name of the property in string
                    LastModifyDate,											// Old property value
                    value,											// New property value
                    PocoInstance.LastModifyDate,							// Old Poco property value
                    SetPocoLastModifyDate,             					// Action - Set poco value
                    newValue => { },								// Action - FK fixup for new value
                    () => { }										// Action - FK fixup for existing value
					);
            }
        }

        void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue; 
        }
        

        #endregion Properties

        #region Navigation Properties

        #endregion Navigation Properties

        #region ICallemexEntity

        public override string EntitySetName
        {
            get
            {
                return "AuditUserSet";
            }
        }
        
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                // With no navigation properties, every call returns a new empty list.
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // Reports only while the entity is still valid, passing a ConstraintException that
            // names the parent type and this type.
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }


        /// <summary>
        /// Empty because this entity has no navigation properties to clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        #endregion ICallemexEntity

        #region Fix up Methods

        #endregion

        #region Methods
        /// <summary>
        /// Name constants used by getters, natural-key checks and the composite-key list.
        /// </summary>
        public static class PropertyName
        {
            public const String Id = "Id"; 
            public const String UserName = "UserName"; 
            public const String CreateById = "CreateById"; 
            public const String CreateDate = "CreateDate"; 
            public const String LastModifyById = "LastModifyById"; 
            public const String LastModifyDate = "LastModifyDate"; 

            /// <summary>
            /// UserName is the only natural-key property.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { UserName }); 
        }

        internal override bool IsNaturalKeyModified()
        {
            // True when the change tracker holds an original value recorded under a natural-key
            // name, which here means UserName.
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key)); 
        }

        internal override bool IsNaturalKeyValid()
        {
            // Reset first, so an error message from an earlier check does not outlive a later
            // call.
            naturalKeyError = "";

            // The key is checked under the qualified name AuditUser.UserName, and a failure
            // returns false at once.
            if (!ValidateNaturalKey("AuditUser.UserName", this.UserName))
            {
              return false;
            }
            
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            // Unknown names throw: "UserName" returns true, while "Id" or "CreateDate" throw
            // InvalidOperationException.
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion Methods
        
        #region Natural key

        /// <summary>
        /// With one key part the result is just the UserName text, e.g. "abc" gives "abc", and a
        /// null UserName gives an empty string.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            StringBuilder accimString = new StringBuilder();
            string delimeter = "";

            accimString.Append(delimeter);
            if (this.UserName.IsNotNull())
            {
                accimString.Append(this.UserName.ToString());
            }
                                    delimeter = ":";

            return accimString.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                // A new read-only list is built on every call, so callers cannot change the key
                // list.
                return new ReadOnlyCollection<string>(new List<string>
                    {
                          PropertyName.UserName, 
                    });
            }
        }

        #endregion  Natural key
        #region Query

        internal override string EntityQueryTableName
        {
               // Table name used when this entity is queried.
               get { return "T_AuditUser"; }
        }

        internal override string EntityQueryOracleTableName
        {
               // Upper-case form of the same table name for the Oracle query path.
               get { return "T_AUDITUSER"; }
        }
        
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
          get
          {
            return _dBAttributeColumnPairs;
          }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // Each entity is cast with as, so an item of another type becomes null in the list
            // passed to AsDataReader.
            return entities.Select(e => e as AuditUser).ToList().AsDataReader();
        }

        #endregion Query

        #region BulkLoad Methods

        internal override void UpdateEntitysFromDb(
            ObjectContextWrapper context, 
            DB.KingdomContext pocoContext, 
            List<CallemexEntity> entities, 
            int currentAuthorId)
        {
            // Nothing to refresh for a null or empty list or a missing context.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var entityIds = entities.Select(e => e.Id).ToList();

            // Reads the current rows without tracking, limited to the entities' ids.
            var auditUserSetFromDb = pocoContext.AuditUserSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            // Rows are indexed by Id for lookup, and the ids that were found decide which entities
            // are refreshed.
            Dictionary<int, DB.AuditUser> auditUserFromDbDirectory = auditUserSetFromDb.ToDictionary(e => e.Id);
            List<int> preLoadIds = auditUserSetFromDb.Select(e => e.Id).ToList();

            // Each item is cast to AuditUser, so a list holding another entity type throws
            // InvalidCastException.
            foreach (AuditUser entity in entities)
            {
                // An entity whose Id has no row in the database is left untouched.
                if (IdDoesNotExistsInDatabase(preLoadIds, entity))
                {
                    continue;
                }

                var poco = auditUserFromDbDirectory[entity.Id];

                // Tracking is paused while the row's values are copied in, so the copy is not
                // recorded as user edits; the BulkLoad flag stays set on the entity after tracking
                // resumes.
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();

            }
           
        }
        #endregion BulkLoad Methods
        #region Validate
        internal void ValidateEntity()
        {
        }
        #endregion Validate

        #region IEntityWithAuditUserInfo

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            // Assigns through the internal setter, so the value goes through the same validation
            // as a direct assignment.
            this.LastModifyById = id;
        }

        #endregion IEntityWithAuditUserInfo
    }
    #endregion Entity Class
}

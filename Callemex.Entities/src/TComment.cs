namespace Callemex.Entities {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using Callemex.Data.Objects;
    
    
    /// <summary>
    /// There are no comments for TComment in the schema.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [TableGuidAttribute("{70A00047-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00047-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TComment : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo {
        /// <summary>
        /// There are no comments for PocoInstance in the schema.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TComment PocoInstance = default(global::GARRALIN.Kingdom.POCO.TComment);
        /// <summary>
        /// There are no comments for GetInstance`2 in the schema.
        /// </summary>
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId) {
            return new Callemex.SelectedKingdomQueryable<global::Callemex.Entities.TComment, global::GARRALIN.Kingdom.POCO.TComment, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<global::Callemex.Entities.TComment>, originalExpression as System.Linq.Expressions.Expression<System.Func<global::Callemex.Entities.TComment, TResult>>, currentAuthorId);
        }
        /// <summary>
        /// There are no comments for GetInstance`1 in the schema.
        /// </summary>
        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId) {
            return new Callemex.SelectedKingdomQueryable<global::Callemex.Entities.TComment, global::GARRALIN.Kingdom.POCO.TComment, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<global::Callemex.Entities.TComment>, default(System.Linq.Expressions.Expression<System.Func<global::Callemex.Entities.TComment, TEntity>>), currentAuthorId);
        }
        /// <summary>
        /// There are no comments for InitializeNewEntity in the schema.
        /// </summary>
        private void InitializeNewEntity() {
            this.PocoInstance = new global::GARRALIN.Kingdom.POCO.TComment();
            this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }
        /// <summary>
        /// There are no comments for TComment in the schema.
        /// </summary>
        public TComment() {
            this.InitializeNewEntity();
        }
        /// <summary>
        /// Populating constructor.
        /// </summary>
        internal TComment(GARRALIN.Kingdom.POCO.TComment poco) {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
        /// <summary>
        /// There are no comments for TComment in the schema.
        /// </summary>
        public TComment(CRUDOption option) {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        /// <summary>
        /// There are no comments for ICallemexPocoEntity in the schema.
        /// </summary>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity {
            get {
                return this.PocoInstance;
            }
        }
        /// <summary>
        /// There are no comments for ParentId in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown when validation of arguments fails.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ParentId {
            get {
                return this.GetNullableIdValue("ParentId", this.PocoInstance.ParentId);
            }
            set {
                this.ValidateIntNonReferenceIdProperty("ParentId", this.ParentId, value, PocoInstance.ParentId, this.SetPocoParentId, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoParentId in the schema.
        /// </summary>
        private void SetPocoParentId(Nullable<int> newValue) {
            this.PocoInstance.ParentId = newValue;
        }
        /// <summary>
        /// There are no comments for ParentIID in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown when a parameter is not within expected range.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentIID {
            get {
                return this.GetPropertyValue<string>("ParentIID", this.PocoInstance.ParentIID);
            }
            set {
                this.ValidateStringProperty("ParentIID", this.ParentIID, value, PocoInstance.ParentIID, true, 255, false, this.SetPocoParentIID, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoParentIID in the schema.
        /// </summary>
        private void SetPocoParentIID(string newValue) {
            this.PocoInstance.ParentIID = newValue;
        }
        /// <summary>
        /// There are no comments for Summary in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Thrown when a parameter is not within expected range.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Summary {
            get {
                return this.GetPropertyValue<string>("Summary", this.PocoInstance.Summary);
            }
            set {
                this.ValidateStringProperty("Summary", this.Summary, value, PocoInstance.Summary, true, 4000, false, this.SetPocoSummary, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoSummary in the schema.
        /// </summary>
        private void SetPocoSummary(string newValue) {
            this.PocoInstance.Summary = newValue;
        }
        /// <summary>
        /// There are no comments for CreateById in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown when validation of arguments fails.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CreateById {
            get {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, this.SetPocoCreateById, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoCreateById in the schema.
        /// </summary>
        private void SetPocoCreateById(Nullable<int> newValue) {
            this.PocoInstance.CreateById = newValue;
        }
        /// <summary>
        /// There are no comments for CreateDate in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown when validation of arguments fails.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate {
            get {
                return this.GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, this.SetPocoCreateDate, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoCreateDate in the schema.
        /// </summary>
        private void SetPocoCreateDate(Nullable<System.DateTime> newValue) {
            this.PocoInstance.CreateDate = newValue;
        }
        /// <summary>
        /// There are no comments for LastModifyById in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown when validation of arguments fails.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LastModifyById {
            get {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, this.SetPocoLastModifyById, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoLastModifyById in the schema.
        /// </summary>
        private void SetPocoLastModifyById(Nullable<int> newValue) {
            this.PocoInstance.LastModifyById = newValue;
        }
        /// <summary>
        /// There are no comments for LastModifyDate in the schema.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown when a required parameter is null.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown when validation of arguments fails.
        /// </exception>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> LastModifyDate {
            get {
                return this.GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, this.SetPocoLastModifyDate, (newValue) => {
                }, () => {
                });
            }
        }
        /// <summary>
        /// There are no comments for Method SetPocoLastModifyDate in the schema.
        /// </summary>
        private void SetPocoLastModifyDate(Nullable<System.DateTime> newValue) {
            this.PocoInstance.LastModifyDate = newValue;
        }
        /// <summary>
        /// There are no comments for EntitySetName in the schema.
        /// </summary>
        public override string EntitySetName {
            get {
                return "TCommentSet";
            }
        }
        /// <summary>
        /// There are no comments for AllNavigationEntities in the schema.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities {
            get {
                return new System.Collections.Generic.List<Callemex.Data.Objects.ICallemexEntity>();
            }
        }
        /// <summary>
        /// There are no comments for MarkSelfAndAllChildInvalid in the schema.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, System.Exception> errorHandler) {
            // We've already marked this as invalid, let's exit the process
            if (this.IsEntityValid) {
                string message;
                message = string.Format(System.Globalization.CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, ((object)(patentEntity)).GetType().Name, GetType().Name);

                errorHandler.Invoke(this, new System.Data.ConstraintException(message));
            }
        }
        /// <summary>
        /// There are no comments for ClearNavigationProperties in the schema.
        /// </summary>
        protected override void ClearNavigationProperties() {
        }
        /// <summary>
        /// There are no comments for EntityQueryTableName in the schema.
        /// </summary>
        internal override string EntityQueryTableName {
            get {
                return "T_Comment";
            }
        }
        /// <summary>
        /// There are no comments for EntityQueryOracleTableName in the schema.
        /// </summary>
        internal override string EntityQueryOracleTableName {
            get {
                return "T_COMMENT";
            }
        }
        /// <summary>
        /// Gets the key value pairs that are used to convert the poco representation of this entity into db entity
        /// </summary>
        internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs {
            get {
                return _dBAttributeColumnPairs;
            }
        }
        /// <summary>
        /// Data reader implementation for TComment
        /// </summary>
        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities) {
            return entities.Select(e => e as TComment).ToList().AsDataReader();
        }
        /// <summary>
        /// Update method for TComment
        /// </summary>
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId) {
            if (entities == null || entities.Count() == 0 || pocoContext == null) {
                return;
            }
            // Making sure ids are converted to list so query is run only once
            var entityIds = entities.Select(e => e.Id).ToList();
                
            // Load all the data requested in one query
            var modifiedEntitiesFromDb = pocoContext.TCommentSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            // Load it into a Dictionary so we can walk through them efficiently
            var modifiedEntitiesFromDbDictionary = modifiedEntitiesFromDb.ToDictionary((e) => {
                        return e.Id;
            });
            // Get a list of ids that actually exist in the database
            List<int> idsFromTCommentSet = modifiedEntitiesFromDb.Select(e => e.Id).ToList();
            // Iterate through all the entities to update
            foreach (TComment e in entities)
            {
                // Make sure id for the entity exists in the database, otherwise simply ignore that entity
                // Typically any item that does not exist in the database has been deleted
                if (!IdDoesNotExistsInDatabase(idsFromTCommentSet, e)) {
                    
                    var fromDb = modifiedEntitiesFromDbDictionary[e.Id];
                    ((Callemex.Data.Objects.IObjectWithChangeTracker)(e)).StopTracking();
                    e.BulkActions = e.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;
                    e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(fromDb);
                    e.RemoveModifiedNavigationPropertyFromModifiedList();
                    ((Callemex.Data.Objects.IObjectWithChangeTracker)(e)).StartTracking();
                }
            }
        }
        /// <summary>
        /// There are no comments for ValidateEntity in the schema.
        /// </summary>
        /// <exception cref="Callemex.ValidationException">
        /// Thrown when entity validation fails.
        /// </exception>
        internal void ValidateEntity() {
        }
        /// <summary>
        /// There are no comments for Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById in the schema.
        /// </summary>
        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id) {
            this.LastModifyById = id;
            return;
        }
        /// <summary>
        /// There are no comments for _dBAttributeColumnPairs in the schema.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new System.Collections.Generic.Dictionary<string, string>() {
                
                    { "ParentId" , "ParentID" },
                
                    { "Id" , "ID" },
                
                    { "ParentIID" , "ParentIID" },
                
                    { "Summary" , "Summary" },
                
                    { "CreateById" , "CreateByID" },
                
                    { "CreateDate" , "CreateDate" },
                
                    { "LastModifyById" , "LastModifyByID" },
                
                    { "LastModifyDate" , "LastModifyDate" }
                
        };
        /// <summary>
        /// Names of the properties
        /// </summary>
        public static class PropertyName {
            public const string Id = "Id";
            public const string ParentId = "ParentId";
            public const string ParentIID = "ParentIID";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    }
}

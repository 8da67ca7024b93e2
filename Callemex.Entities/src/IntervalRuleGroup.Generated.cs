namespace Callemex.Entities
{
    using System.CodeDom.Compiler;

    using Callemex;

    using Callemex.Data;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Data;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Text;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Entities.Properties;

    /// <summary>
    /// This class wraps the IntervalRuleGroup object in the E & P Data Management
    /// database.
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalAttribute))]
    [KnownType(typeof(RuleFeature))]
    [KnownType(typeof(DisplayAttribute))]
    [TableGuidAttribute("{70A00054-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{D54073EB-AE69-4376-BC8C-BF6D8E69CFA2}")]
    public class IntervalRuleGroup : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        #region Static Property Names 

        /// <summary>
        /// This class represents all the property names for the IntervalRuleGroup
        /// object that you can use elsewhere in your code.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string IntervalAttributeId = "IntervalAttributeId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>()
            {
                Name,
                OwningAuthorId,
                IntervalAttributeId
            });
        }

        #endregion Static Property Names 

        internal GARRALIN.Kingdom.POCO.IntervalRuleGroup PocoInstance;

        #region Factory Methods

        /// <summary> 
        /// A wrapper interface that gets an instance of this object from the given IKingdomQueryable object.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalRuleGroup, GARRALIN.Kingdom.POCO.IntervalRuleGroup, TResult>(
                kingdomQueryable as IKingdomQueryable<IntervalRuleGroup>, 
                originalExpression as System.Linq.Expressions.Expression<Func<IntervalRuleGroup, TResult>>, currentAuthorId);
        }

        /// <summary> 
        /// A wrapper interface that gets an instance of this object from the given IKingdomQueryable object.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<IntervalRuleGroup, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<IntervalRuleGroup, GARRALIN.Kingdom.POCO.IntervalRuleGroup, TEntity>(
                kingdomQueryable as IKingdomQueryable<IntervalRuleGroup>, originalExpression,
                currentAuthorId);
        }

        #endregion Factory Methods

        #region Constructors
        
        void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.IntervalRuleGroup();

            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        
        /// <summary>
        /// This constructor instantiates a new IntervalRuleGroup object.
        /// </summary>
        public IntervalRuleGroup() 
        {
            InitializeNewEntity();
        }

        internal IntervalRuleGroup(GARRALIN.Kingdom.POCO.IntervalRuleGroup poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// This constructor instantiates a new IntervalRuleGroup object.
        /// </summary>
        /// <param name="option"> set this value to Kingdom.BaseClass.CRUDOption.Updatable to if the newly added object can be updated without insert to the database. Otherwise, just put CRUDOption.Unchanged if no modification is allowed.</param>
        public IntervalRuleGroup(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion Constructors

        #region Kingdom entity proxy properties

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// A string value representing the Name column in the db. [Required] [MinLength(1)] [MaxLength(255)].
        /// </summary>
        [DataMember]
        public System.String Name
        {
            get { return GetPropertyValue<string>(PropertyName.Name, PocoInstance.Name); }

            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty(PropertyName.Name, Name, value, PocoInstance.Name, false, 255, false, SetPocoName, newValue => { }, () => { });
            }
        }
        private void SetPocoName(string newValue)
        {
            PocoInstance.Name = newValue;
        }
    
        /// <summary>
        /// A string value representing the Description column in the db. [Optional] [MaxLength(255)].
        /// </summary>
        [DataMember]
        public System.String Description
        {
            get { return GetPropertyValue<string>(PropertyName.Description, PocoInstance.Description); }

            set
            {
                ValidateStringProperty(PropertyName.Description, Description, value, PocoInstance.Description, true, 255, false, SetPocoDescription, newValue => { }, () => { });
            }
        }
        private void SetPocoDescription(string newValue)
        {
            PocoInstance.Description = newValue;
        }
    
        /// <summary>
        /// A int value representing the OwningAuthorId column in the db. [Required(Original Af)].
        /// </summary>
        [DataMember]
        public System.Int32 OwningAuthorId
        {
            get { return GetPropertyValue<int>(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId); }

            set
            {
                _dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty(PropertyName.OwningAuthorId, OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue => { }, () => { });
            }
        }
        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue; 
        }
    
        /// <summary>
        /// A int value representing the IntervalAttributeId column in the db. [Required(Original Af)].
        /// </summary>
        [DataMember]
        public System.Int32 IntervalAttributeId
        {
            get { return GetPropertyValue<int>(PropertyName.IntervalAttributeId, PocoInstance.IntervalAttributeId); }

            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.IntervalAttributeId, IntervalAttributeId, value, PocoInstance.IntervalAttributeId, SetPocoIntervalAttributeId, newValue => { }, () => { }, newValue => ResetIntervalAttribute(newValue));
            }
        }
        private void SetPocoIntervalAttributeId(int newValue)
        {
            PocoInstance.IntervalAttributeId = newValue; 
        }
        private void ResetIntervalAttribute(int newValue)
        {
            if (IsDeserializing)
                return;

            if (IntervalAttribute != null && IntervalAttribute.Id != newValue)
            {
                if (IntervalAttribute.Id > 0 || !newValue.IsNull())
                {
                    IntervalAttribute = null;
                }
            }
        }
    
        /// <summary>
        /// A nullable int value representing the CreateById column in the db. [Optional][Used to track who created this row.].
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue; 
        }
    
        /// <summary>
        /// A nullable datetime value representing the CreateDate column in the db. [Optional][Used to track when (the date) this row was created.].
        /// </summary>
        [DataMember]
        public System.DateTime? CreateDate
        {
            get { return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate); }

            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateDate(System.DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue; 
        }
    
        /// <summary>
        /// A nullable int value representing the LastModifyById column in the db. [Optional][Used to track who last modified this row.].
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue; 
        }
    
        /// <summary>
        /// A nullable datetime value representing the LastModifyDate column in the db. [Optional][Used to track when (the date) this row was last modified.].
        /// </summary>
        [DataMember]
        public System.DateTime? LastModifyDate
        {
            get { return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }

            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyDate(System.DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue; 
        }

        #endregion Primitive Properties

        #region Navigation Properties

        /// <summary>
        /// A IntervalAttribute object under the IntervalRuleGroup with one to one and zero to one relationship to this object.
        /// </summary>
        [DataMember]
        public IntervalAttribute IntervalAttribute
        {
            get
            {
                if (_intervalAttribute == null && PocoInstance.IntervalAttribute != null)
                {
                    _intervalAttribute = PocoInstance.IntervalAttribute.GetOrCreateEntity<IntervalAttribute>();
                }

                return _intervalAttribute;
            }
            set
            {
                if (!(IntervalAttribute == value) || value == null)
                {
                    var previousValue = _intervalAttribute;
                    _intervalAttribute = value;
                    //Sets the refereced property to the POCO instance.
                    PocoInstance.IntervalAttribute = (value == null) ? null : value.PocoInstance;
                    FixupIntervalAttribute(previousValue);
                    OnNavigationPropertyChanged("IntervalAttribute");
                }
            }
        }
        private IntervalAttribute _intervalAttribute;
        
        /// <summary>
        /// A RuleFeature object under the IntervalRuleGroup with one to many relationship to this object.
        /// </summary>
        [DataMember]
        public TrackableCollection<RuleFeature> RuleFeatures
        {
            get
            {
                if (_ruleFeatures == null)
                {
                    _ruleFeatures = new TrackableCollection<RuleFeature>();
                    foreach (var entity in PocoInstance.RuleFeatures) 
                    {
                        _ruleFeatures.Add(entity.GetOrCreateEntity<RuleFeature>());
                    }
                    _ruleFeatures.CollectionChanged += FixupRuleFeatures;
                }

                return _ruleFeatures;
            }
        }
        private TrackableCollection<RuleFeature> _ruleFeatures;
        
        /// <summary>
        /// A DisplayAttribute object under the IntervalRuleGroup with one to many relationship to this object.
        /// </summary>
        [DataMember]
        public TrackableCollection<DisplayAttribute> DisplayAttributes
        {
            get
            {
                if (_displayAttributes == null)
                {
                    _displayAttributes = new TrackableCollection<DisplayAttribute>();
                    foreach (var entity in PocoInstance.DisplayAttributes) 
                    {
                        _displayAttributes.Add(entity.GetOrCreateEntity<DisplayAttribute>());
                    }
                    _displayAttributes.CollectionChanged += FixupDisplayAttributes;
                }

                return _displayAttributes;
            }
        }
        private TrackableCollection<DisplayAttribute> _displayAttributes;

        #endregion

        #region CallemexEntity generated code

        /// <summary> 
        /// Entity set name. 
        /// </summary> 
        public override string EntitySetName
        {
            get { return "IntervalRuleGroupSet"; }
        }

        /// <summary>
        /// Navigation entities.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navigationEntities = new List<ICallemexEntity>();
                if (IntervalAttribute.IsNotNull())
                {
                    navigationEntities.Add(IntervalAttribute);
                }
                if (!RuleFeatures.IsNullOrEmpty())
                {
                    navigationEntities.AddRange(RuleFeatures);
                }
                if (!DisplayAttributes.IsNullOrEmpty())
                {
                    navigationEntities.AddRange(DisplayAttributes);
                }
                return navigationEntities;
            }
        }

        /// <summary>
        /// Marks the self and all children entities to indicate that they have references to an invalid parent.
        /// Because a child cannot exist without its parent, so if some instance are not deleted properly and a reference to a non-existed
        /// parent object, the FK reference will become invalid.
        /// parentEntity -- The parent entity we are trying to mark in general.
        /// errorHandler -- The error handler we want to execute if we encounter an more unexpected error for the entity we are operating on.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (var entity in RuleFeatures)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (var entity in DisplayAttributes)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (IsEntityValid)
            {
                var msg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(msg));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.IntervalAttribute = null;
        }

        private void FixupIntervalAttribute(IntervalAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.IntervalRuleGroups.Remove(this);
            }

            if (IntervalAttribute != null)
            {
                IntervalAttribute.IntervalRuleGroups.Add(this);
                //Sets the referenced association property (FK value) to the referenced primary key value.
                IntervalAttributeId = IntervalAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute")
                    && ChangeTracker.OriginalValues["IntervalAttribute"] == IntervalAttribute)
                {
                    ChangeTracker.OriginalValues.Remove("IntervalAttribute");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("IntervalAttribute", previousValue);
                }
                if (IntervalAttribute != null && !IntervalAttribute.ChangeTracker.ChangeTrackingEnabled)
                {
                    IntervalAttribute.StartTracking();
                }
            }
        }

        private void FixupRuleFeatures(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RuleFeature item in e.NewItems)
                {
                    PocoInstance.RuleFeatures.Add(item.PocoInstance);
                    item.IntervalRuleGroup = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RuleFeatures");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RuleFeature item in e.OldItems)
                {
                    PocoInstance.RuleFeatures.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalRuleGroup, this))
                    {
                        item.IntervalRuleGroup = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "RuleFeatures");
                }
            }
        }

        private void FixupDisplayAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DisplayAttribute item in e.NewItems)
                {
                    PocoInstance.DisplayAttributes.Add(item.PocoInstance);
                    item.IntervalRuleGroup = this;

                    FixupChangeTrackerForAddedItemOneToMany(item, "DisplayAttributes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DisplayAttribute item in e.OldItems)
                {
                    PocoInstance.DisplayAttributes.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.IntervalRuleGroup, this))
                    {
                        item.IntervalRuleGroup = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DisplayAttributes");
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
            if (!ValidateNaturalKey(@"IntervalRuleGroup.Name", Name)) { return false; }
            if (!ValidateNaturalKey(@"IntervalRuleGroup.OwningAuthorId", OwningAuthorId)) { return false; }
            if (!ValidateNaturalKey(@"IntervalRuleGroup.IntervalAttributeId", IntervalAttributeId)) { return false; }
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            var sb = new StringBuilder();
            string splitter = "";
            sb.Append(splitter);
            ;
            if (Name.IsNotNull())
            {
                sb.Append(Name.ToString(System.Globalization.CultureInfo.InvariantCulture));
            };
            splitter = ":";
            sb.Append(splitter);
            ;
            if (OwningAuthorId.IsNotNull())
            {
                sb.Append(OwningAuthorId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            };
            splitter = ":";
            sb.Append(splitter);
            ;
            if (IntervalAttributeId.IsNotNull())
            {
                sb.Append(IntervalAttributeId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            };
            splitter = ":";

            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { PropertyName.Name, PropertyName.OwningAuthorId, PropertyName.IntervalAttributeId });
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var entity in RuleFeatures)
            {
                entity.IntervalRuleGroupId = id;
            }
            foreach (var entity in DisplayAttributes)
            {
                entity.IntervalRuleGroupId = id;
            }
        }

        internal override string EntityQueryTableName
        {
            get { return @"
              SELECT an.ID, an.Name, an.OwningAuthorID, an.Description, RG.IntervalAttributeID,
              an.CreateByID, an.CreateDate, an.LastModifyByID, an.LastModifyDate
              FROM T_AuthoredName AS an
              INNER JOIN T_NameSpace AS ns ON an.NameSpaceID = ns.ID AND ns.Name = 'IntervalRuleGroup'
              AND an.NameSpaceID = ns.ID
              INNER JOIN T_RuleGroup AS RG ON RG.AuthoredNameID = an.ID
            "; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return @"
              SELECT AN.ID, AN.NAME, AN.OWNINGAUTHORID, AN.DESCRIPTION, RG.INTERVALATTRIBUTEID,
              AN.CREATEBYID, AN.CREATEDATE, AN.LASTMODIFYBYID, AN.LASTMODIFYDATE
              FROM T_AUTHOREDNAME AN
              INNER JOIN T_NAMESPACE NS ON AN.NAMESPACEID = NS.ID AND NS.NAME = 'IntervalRuleGroup'
              AND AN.NAMESPACEID = NS.ID
              INNER JOIN T_RULEGROUP RG ON RG.AUTHOREDNAMEID = AN.ID
            "; }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                    select e as IntervalRuleGroup)
                        .ToList()
                        .AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("IntervalAttribute"))
            {
                ChangeTracker.OriginalValues.Remove("IntervalAttribute");
            }
        }

        public override bool IsView { get { return true; } }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            var allPocoEntities = pocoContext.IntervalRuleGroupSet
                .AsNoTracking()
                .WhereIn(e => e.Id, ids);

            var pocoEntitiesDict = allPocoEntities.ToDictionary(e => e.Id);

            List<int> dbIds = allPocoEntities.Select(e => e.Id).ToList();

            foreach (IntervalRuleGroup entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    continue;
                }

                var pocoEntity = pocoEntitiesDict[entity.Id];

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

        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #region private static fields

        readonly static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() {
            { "Name", true },
            { "OwningAuthorId", true },
            { "IntervalAttributeId", true }
       };

        readonly static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {
            { @"Id", @"ID" },
            { @"Name", @"Name" },
            { @"Description", @"Description" },
            { @"OwningAuthorId", @"OwningAuthorID" },
            { @"IntervalAttributeId", @"IntervalAttributeID" },
            { @"CreateById", @"CreateByID" },
            { @"CreateDate", @"CreateDate" },
            { @"LastModifyById", @"LastModifyByID" },
            { @"LastModifyDate", @"LastModifyDate" }
        };

        #endregion
    }
}

#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    #region Enums
    #endregion

    #region Entities

    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownType(typeof(BoreholeNoteAttribute))]
    [System.Runtime.Serialization.KnownType(typeof(Borehole))]
    [TableGuid("{70A00124-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00124-1D5F-11D1-8BD2-006008A4FABF}")]
    public class BoreholeNoteText : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        #region Primitive Properties


        internal GARRALIN.Kingdom.POCO.BoreholeNoteText PocoInstance;

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeNoteAttributeId = "BoreholeNoteAttributeId";
            public const string BoreholeId = "BoreholeId";
            public const string AuthorId = "AuthorId";
            public const string TextValue = "TextValue";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        /// <summary>
        /// Overloaded GetInstance method for selection support
        /// </summary>
        /// <typeparam name="TResult" >The type of the result that needs to be selected</typeparam>
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new Callemex.SelectedKingdomQueryable<BoreholeNoteText, GARRALIN.Kingdom.POCO.BoreholeNoteText, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<BoreholeNoteText>, originalExpression as System.Linq.Expressions.Expression<System.Func<BoreholeNoteText, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Overloaded GetInstance method for entity selection support
        /// </summary>
        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<BoreholeNoteText, TEntity>> nullExpression = null;
            return new Callemex.SelectedKingdomQueryable<BoreholeNoteText, GARRALIN.Kingdom.POCO.BoreholeNoteText, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<BoreholeNoteText>, nullExpression, currentAuthorId);
        }

        #endregion
        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeNoteText
            {
            };

            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        ///  Initializes a new BoreholeNoteText object.
        /// </summary>
        public BoreholeNoteText()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new BoreholeNoteText object from a deserialized poco object
        /// </summary>
        internal BoreholeNoteText(GARRALIN.Kingdom.POCO.BoreholeNoteText poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco);
        }

        /// <summary>
        /// Initializes a new BoreholeNoteText object with CRUDOption
        /// </summary>
        /// <param name="option">The relevant initial CRUDOption</param>
        public BoreholeNoteText(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }
        #endregion

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }


        #region Primitive Properties

        [System.ComponentModel.DisplayName("Id of the Borehole Note Attribute")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BoreholeNoteAttributeId
        {
            get
            {
                return GetPropertyValue("BoreholeNoteAttributeId", PocoInstance.BoreholeNoteAttributeId);
            }
            internal set
            {
                ValidateIntReferenceIdProperty(PropertyName.BoreholeNoteAttributeId, BoreholeNoteAttributeId, value, PocoInstance.BoreholeNoteAttributeId, SetPocoBoreholeNoteAttributeId, _ => { },
                            () => { },
                            newValue => 
                            {
                                ResetBoreholeNoteAttribute(newValue);
                            });
            }
        }

        private void SetPocoBoreholeNoteAttributeId(int newValue)
        {
            PocoInstance.BoreholeNoteAttributeId = newValue;
        }

        private void ResetBoreholeNoteAttribute(int newValue)
        {
            if (IsDeserializing)
                return;

            if ((BoreholeNoteAttribute != null) && (BoreholeNoteAttribute.Id != newValue))
            {
                if (BoreholeNoteAttribute.Id > 0 || !((int?)newValue).IsNull())
                    BoreholeNoteAttribute = null;
            }
        }
        [System.ComponentModel.DisplayName("Borehole Id")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId);
            }
            set
            {
                ValidateIntReferenceIdProperty(PropertyName.BoreholeId, BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, _ => { },
                            () => { },
                            newValue => 
                            {
                                ResetBorehole(newValue);
                            });
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(int newValue)
        {
            if (IsDeserializing)
                return;

            if ((Borehole != null) && (Borehole.Id != newValue))
            {
                if (Borehole.Id > 0 || !((int?)newValue).IsNull())
                    Borehole = null;
            }
        }
        [System.ComponentModel.DisplayName("Creator Author Id")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AuthorId
        {
            get
            {
                return GetPropertyValue("AuthorId", PocoInstance.AuthorId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.AuthorId, AuthorId, value, PocoInstance.AuthorId, SetPocoAuthorId, _ => { },
                            () => { });
            }
        }

        private void SetPocoAuthorId(int newValue)
        {
            PocoInstance.AuthorId = newValue;
        }
        [System.ComponentModel.DisplayName("BoreholeNote Value (String Type)")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextValue
        {
            get
            {
                return GetPropertyValue("TextValue", PocoInstance.TextValue);
            }
            set
            {
                ValidateStringProperty(PropertyName.TextValue, TextValue, value, PocoInstance.TextValue, false, -1, false, SetPocoTextValue, _ => { },
                            () => { });
            }
        }

        private void SetPocoTextValue(string newValue)
        {
            PocoInstance.TextValue = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, SetPocoCreateById, _ => { },
                            () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, _ => { },
                            () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, _ => { },
                            () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, _ => { },
                            () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Navigation Properties

        [System.Runtime.Serialization.DataMemberAttribute()]
        public BoreholeNoteAttribute BoreholeNoteAttribute
        {
            get
            {
                if (_boreholeNoteAttribute == null && PocoInstance.BoreholeNoteAttribute != null)
                {
                    _boreholeNoteAttribute = PocoInstance.BoreholeNoteAttribute.GetOrCreateEntity<BoreholeNoteAttribute>();
                }
                return _boreholeNoteAttribute;
            }
            set
            {
                if (!ReferenceEquals(BoreholeNoteAttribute, value) || value == null)
                {
                    var previousValue = _boreholeNoteAttribute;
                    _boreholeNoteAttribute = value;
                    PocoInstance.BoreholeNoteAttribute = value == null ? null : value.PocoInstance;
                    FixupBoreholeNoteAttribute(previousValue);
                    OnNavigationPropertyChanged("BoreholeNoteAttribute");
                }
            }
        }
        private BoreholeNoteAttribute _boreholeNoteAttribute;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return _borehole;
            }
            set
            {
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }
        private Borehole _borehole;

        #endregion

        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new System.Collections.ObjectModel.Collection<CallemexEntity>();

            var list = new System.Collections.ObjectModel.Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                list.Add(CreateEntityAsDeleted(id));
            }
            return list;
        }

        internal static BoreholeNoteText CreateEntityAsDeleted(int id)
        {
            var entity = new BoreholeNoteText { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName { get { return "BoreholeNoteTextSet"; } }

        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities 
        {
            get
            {
                var allNavigationEntities = new List<Callemex.Data.Objects.ICallemexEntity>();
                if (this.BoreholeNoteAttribute.IsNotNull())
                   allNavigationEntities.Add(this.BoreholeNoteAttribute);
                if (this.Borehole.IsNotNull())
                   allNavigationEntities.Add(this.Borehole);
                return allNavigationEntities;
            } 
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (!IsEntityValid)
                return;
            var msg = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
            errorHandler(this, new System.Data.ConstraintException(msg));
            return;
        }

        protected override void ClearNavigationProperties()
        {
            BoreholeNoteAttribute = null;
            Borehole = null;
        }

        private void FixupBoreholeNoteAttribute(BoreholeNoteAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeNoteTexts.Remove(this);
            }

            if (BoreholeNoteAttribute != null)
            {
                BoreholeNoteAttribute.BoreholeNoteTexts.Add(this);
                BoreholeNoteAttributeId = BoreholeNoteAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("BoreholeNoteAttribute")
                    && ReferenceEquals(ChangeTracker.OriginalValues["BoreholeNoteAttribute"], BoreholeNoteAttribute))
                {
                    // Restore previous value and stop tracking
                    ChangeTracker.OriginalValues.Remove("BoreholeNoteAttribute");
                }
                else
                {
                    // Replace any existing value with original value
                    ChangeTracker.RecordOriginalValue("BoreholeNoteAttribute", previousValue);
                }
                if (BoreholeNoteAttribute != null && !BoreholeNoteAttribute.ChangeTracker.ChangeTrackingEnabled)
                {
                    BoreholeNoteAttribute.StartTracking();
                }
            }                        
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.BoreholeNoteTexts.Remove(this);
            }

            if (Borehole != null)
            {
                Borehole.BoreholeNoteTexts.Add(this);
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && ReferenceEquals(ChangeTracker.OriginalValues["Borehole"], Borehole))
                {
                    // Restore previous value and stop tracking
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    // Replace any existing value with original value
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }                        
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            //update its self Id
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT val.ID, val.AbsObjAttrbID AS AbsObjAttribID, header.ParentID, header.AuthorID AS AuthorID, val.AValue AS TextValue,
              val.CreateByID, val.CreateDate, val.LastModifyByID, val.LastModifyDate
              FROM T_AbsObjAVString AS val
              INNER JOIN T_AbsObjHeader AS header ON header.ID = val.AbsObjHeaderID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT VAL.ID, VAL.ABSOBJATTRBID ABSOBJATTRIBID, HEADER.PARENTID, HEADER.AUTHORID AUTHORID, VAL.AVALUE TEXTVALUE,
              VAL.CREATEBYID, VAL.CREATEDATE, VAL.LASTMODIFYBYID, VAL.LASTMODIFYDATE
              FROM T_ABSOBJAVSTRING VAL
              INNER JOIN T_ABSOBJHEADER HEADER ON HEADER.ID = VAL.ABSOBJHEADERID
            ";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }
        /// <summary>
        /// Dictionary defind and maintained by every EF which has the BLL mapping with its own DB table)
        /// key: PocoProperty name
        /// Value: DB table Column name
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> { { "AuthorId", "AuthorID" }, { "BoreholeId", "ParentID" }, { "BoreholeNoteAttributeId", "AbsObjAttribID" }, { "Id", "ID" }, { "TextValue", "TextValue" }, { "CreateById", "CreateByID" }, { "CreateDate", "CreateDate" }, { "LastModifyById", "LastModifyByID" }, { "LastModifyDate", "LastModifyDate" } };

        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return (entities.Select(e => e as BoreholeNoteText).ToList()).AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("BoreholeNoteAttribute"))
            {
                ChangeTracker.OriginalValues.Remove("BoreholeNoteAttribute");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }
            

        public override bool IsView { get { return true; } }
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            List<int> ids = entities.Select(e => e.Id).ToList();

            var databaseQuery = pocoContext.BoreholeNoteTextSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var databaseCallBack = databaseQuery.ToDictionary(e => e.Id);
            var existingIds = databaseQuery.Select(e => e.Id).ToList();
            foreach (BoreholeNoteText entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(existingIds, entity))
                {
                    var updatedPocoEntity = databaseCallBack[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(updatedPocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
    }

        #endregion
    }


#pragma warning restore 1591

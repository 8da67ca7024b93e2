namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Data.Entity.Core.Objects;
    using System.Globalization;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    

    #region Entity Class
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00144-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00144-1D5F-11D1-8BD2-006008A4FABF}")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TPointSetAttributes : CallemexEntity, IEntityWithAuditUserInfo
    {
    
        internal GARRALIN.Kingdom.POCO.TPointSetAttributes PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TPointSetAttributes, GARRALIN.Kingdom.POCO.TPointSetAttributes, TResult>(kingdomQueryable as IKingdomQueryable<TPointSetAttributes>, originalExpression as Expression<Func<TPointSetAttributes, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TPointSetAttributes, TEntity>> typeConvertExpression = null;
            return new SelectedKingdomQueryable<TPointSetAttributes, GARRALIN.Kingdom.POCO.TPointSetAttributes, TEntity>(kingdomQueryable as IKingdomQueryable<TPointSetAttributes>, typeConvertExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TPointSetAttributes();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public TPointSetAttributes() : 
                base()
        {
            InitializeNewEntity();
        }

        internal TPointSetAttributes(GARRALIN.Kingdom.POCO.TPointSetAttributes poco) : 
                base()
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public TPointSetAttributes(CRUDOption option) : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #region primitive attributes

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
    	[DataMember]
        public string ParentIId
        {
            get
            {
                return GetPropertyValue(PropertyName.ParentIId, this.PocoInstance.ParentIId);
            }
            set
            {
                ValidateStringProperty(PropertyName.ParentIId, this.ParentIId, value, this.PocoInstance.ParentIId, false, 255, false, SetPocoParentIId, (newValue) => { }, () => { });
            }
        }
        void SetPocoParentIId(string newValue)
        {
            this.PocoInstance.ParentIId = newValue;
        }

    	[DataMember]
        public int ControlPointSet3DId
        {
            get
            {
                return GetPropertyValue(PropertyName.ControlPointSet3DId, this.PocoInstance.ControlPointSet3DId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ControlPointSet3DId, this.ControlPointSet3DId, value, this.PocoInstance.ControlPointSet3DId, SetPocoControlPointSet3DId, (newValue) => { }, () => { });
            }
        }
        void SetPocoControlPointSet3DId(int newValue)
        {
            this.PocoInstance.ControlPointSet3DId = newValue;
        }

    	[DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue(PropertyName.Name, this.PocoInstance.Name);
            }
            set
            {
                ValidateStringProperty(PropertyName.Name, this.Name, value, this.PocoInstance.Name, false, 255, false, SetPocoName, (newValue) => { }, () => { });
            }
        }
        void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

    	[DataMember]
        public int ValueVarType
        {
            get
            {
                return GetPropertyValue(PropertyName.ValueVarType, this.PocoInstance.ValueVarType);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.ValueVarType, this.ValueVarType, value, this.PocoInstance.ValueVarType, SetPocoValueVarType, (newValue) => { }, () => { });
            }
        }
        void SetPocoValueVarType(int newValue)
        {
            this.PocoInstance.ValueVarType = newValue;
        }

    	[DataMember]
        public Byte[] PackedData
        {
            get
            {
                return GetPropertyValue(PropertyName.PackedData, this.PocoInstance.PackedData);
            }
            set
            {
                ValidateBinaryProperty(PropertyName.PackedData, this.PackedData, value, this.PocoInstance.PackedData, SetPocoPackedData, (newValue) => { }, () => { });
            }
        }
        void SetPocoPackedData(byte[] newValue)
        {
            this.PocoInstance.PackedData = newValue;
        }

    	[DataMember]
        public int IntValueCount
        {
            get
            {
                return GetPropertyValue(PropertyName.IntValueCount, this.PocoInstance.IntValueCount);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.IntValueCount, this.IntValueCount, value, this.PocoInstance.IntValueCount, SetPocoIntValueCount, (newValue) => { }, () => { });
            }
        }
        void SetPocoIntValueCount(int newValue)
        {
            this.PocoInstance.IntValueCount = newValue;
        }

    	[DataMember]
        public int FloatValueCount
        {
            get
            {
                return GetPropertyValue(PropertyName.FloatValueCount, this.PocoInstance.FloatValueCount);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.FloatValueCount, this.FloatValueCount, value, this.PocoInstance.FloatValueCount, SetPocoFloatValueCount, (newValue) => { }, () => { });
            }
        }
        void SetPocoFloatValueCount(int newValue)
        {
            this.PocoInstance.FloatValueCount = newValue;
        }

    	[DataMember]
        public int DoubleValueCount
        {
            get
            {
                return GetPropertyValue(PropertyName.DoubleValueCount, this.PocoInstance.DoubleValueCount);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.DoubleValueCount, this.DoubleValueCount, value, this.PocoInstance.DoubleValueCount, SetPocoDoubleValueCount, (newValue) => { }, () => { });
            }
        }
        void SetPocoDoubleValueCount(int newValue)
        {
            this.PocoInstance.DoubleValueCount = newValue;
        }

    	[DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
            }
        }
        void SetPocoCreateById(Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

    	[DataMember]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
            }
        }
        void SetPocoCreateDate(Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

    	[DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
            }
        }
        void SetPocoLastModifyById(Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

    	[DataMember]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
            }
        }
        void SetPocoLastModifyDate(Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region navigation attributes

        public static class PropertyName
        {
    		public const string Id = "Id";
    		public const string ParentIId = "ParentIId";
    		public const string ControlPointSet3DId = "ControlPointSet3DId";
    		public const string Name = "Name";
    		public const string ValueVarType = "ValueVarType";
    		public const string PackedData = "PackedData";
    		public const string IntValueCount = "IntValueCount";
    		public const string FloatValueCount = "FloatValueCount";
    		public const string DoubleValueCount = "DoubleValueCount";
    		public const string CreateById = "CreateById";
    		public const string CreateDate = "CreateDate";
    		public const string LastModifyById = "LastModifyById";
    		public const string LastModifyDate = "LastModifyDate";
        }

        public override string EntitySetName
        {
            get
            {
                return "TPointSetAttributesSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>();
            }
        }

        #endregion

        // CALLEMEX attributes

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            {PropertyName.DoubleValueCount, "DoubleArray_NUM_PTS"},
            {PropertyName.FloatValueCount, "FloatArray_NUM_PTS"},
            {PropertyName.IntValueCount, "IntArray_NUM_PTS"},
            {PropertyName.PackedData, "PACKEDDATA"},
            {PropertyName.ControlPointSet3DId, "ParentID"},
            {PropertyName.ParentIId, "ParentIID"},
            {PropertyName.Id, "ID"},
            {PropertyName.ValueVarType, "ValueVarType"},
            {PropertyName.Name, "Name"},
            {PropertyName.CreateById, "CreateByID" },
            {PropertyName.CreateDate, "CreateDate" },
            {PropertyName.LastModifyById, "LastModifyByID" },
            {PropertyName.LastModifyDate, "LastModifyDate" }
        };

        #region Public Methods

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string conflictString = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(conflictString));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_PointSetAttributes";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_POINTSETATTRIBUTES";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get{return _dBAttributeColumnPairs;}
        }

        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TPointSetAttributes).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            var ids = entities.Select(e => e.Id).ToList();
            var query = pocoContext.TPointSetAttributesSet.AsNoTracking().WhereIn(e => e.Id, ids);
	        var queryResult = query.ToDictionary(e => e.Id);
            var idList = query.Select(e => e.Id).ToList();

            foreach (TPointSetAttributes entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idList, entity))
                    continue;
                var eachEntity = queryResult[entity.Id];

                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(eachEntity);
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
        #endregion
    }
    #endregion
}

#pragma warning disable 1591

using System;
using System.Data.Entity;
using System.Linq;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    #region Enums

    #endregion

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [global::System.Runtime.Serialization.KnownType(typeof(WellOperator))]
    [global::System.Runtime.Serialization.KnownType(typeof(FormationName))]
    [global::System.Runtime.Serialization.KnownType(typeof(SqueezeType))]
    [global::System.Runtime.Serialization.KnownType(typeof(CutFluidName))]
    [global::System.Runtime.Serialization.KnownType(typeof(TreatmentType))]
    [global::System.Runtime.Serialization.KnownType(typeof(TreatmentFluidType))]
    [global::System.Runtime.Serialization.KnownType(typeof(TreatmentStatus))]
    [global::System.Runtime.Serialization.KnownType(typeof(ProppantType))]
    [global::System.Runtime.Serialization.KnownType(typeof(ZoneName))]
    [global::System.Runtime.Serialization.KnownType(typeof(BasinName))]
    [global::System.Runtime.Serialization.KnownType(typeof(GeopoliticalName))]
    [global::System.Runtime.Serialization.KnownType(typeof(ProductionCumulativeActivityType))]
    [global::System.Runtime.Serialization.KnownType(typeof(ActivityType))]
    [global::System.Runtime.Serialization.KnownType(typeof(LeaseName))]
    [global::System.Runtime.Serialization.KnownType(typeof(ShowSourceType))]
    [global::System.Runtime.Serialization.KnownType(typeof(ShowType))]
    [global::System.Runtime.Serialization.KnownType(typeof(Quality))]
    [global::System.Runtime.Serialization.KnownType(typeof(ChloridesChange))]
    [global::System.Runtime.Serialization.KnownType(typeof(ChromaAnalysis))]
    [global::System.Runtime.Serialization.KnownType(typeof(FluidLostType))]
    [global::System.Runtime.Serialization.KnownType(typeof(PackerType))]
    [global::System.Runtime.Serialization.KnownType(typeof(CompanyName))]
    [global::System.Runtime.Serialization.KnownType(typeof(MudType))]
    [global::System.Runtime.Serialization.KnownType(typeof(CasingConnection))]
    [global::System.Runtime.Serialization.KnownType(typeof(CasingGrade))]
    [global::System.Runtime.Serialization.KnownType(typeof(CasingType))]
    [global::System.Runtime.Serialization.KnownType(typeof(TubingEquipmentName))]
    [global::System.Runtime.Serialization.KnownType(typeof(LinerType))]
    [global::System.Runtime.Serialization.KnownType(typeof(LinerGrade))]
    [global::System.Runtime.Serialization.KnownType(typeof(HangerType))]
    [global::System.Runtime.Serialization.KnownType(typeof(LithologyType))]
    [global::System.Runtime.Serialization.KnownType(typeof(BoreholeEventTestType))]
    [global::System.Runtime.Serialization.KnownType(typeof(ProductionType))]
    [global::System.Runtime.Serialization.KnownType(typeof(PerforationStatus))]
    [global::System.Runtime.Serialization.KnownType(typeof(CoreType))]
    [global::System.Runtime.Serialization.KnownType(typeof(CoreFluid))]
    [global::System.Runtime.Serialization.KnownType(typeof(Status))]
    [global::System.Runtime.Serialization.KnownType(typeof(PerforationType))]

	public class SharedNameBase : CallemexEntity, global::Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        #region Instance


        internal global::GARRALIN.Kingdom.POCO.SharedNameBase PocoInstance;

        public override global::Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, 
            global::System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
             return new Callemex.SelectedKingdomQueryable<SharedNameBase, global::GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<SharedNameBase>,
                        originalExpression as global::System.Linq.Expressions.Expression<System.Func<SharedNameBase, TResult>>, currentAuthorId);
        }

		public override global::Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
            global::System.Linq.Expressions.Expression<System.Func<SharedNameBase, TEntity>> selectExp = default(global::System.Linq.Expressions.Expression<System.Func<SharedNameBase, TEntity>>); 
            return new Callemex.SelectedKingdomQueryable<SharedNameBase, global::GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<SharedNameBase>,
                        selectExp, currentAuthorId); 
		}

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SharedNameBase();
            BaseInitialize(PocoInstance, global::Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Constructor called by user.
        /// </summary>
        public SharedNameBase()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// This constructor is for proxy or library internal use only. Users should never call this constructor.
        /// </summary>
        internal SharedNameBase(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, global::Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public SharedNameBase(CRUDOption option)
        {
            InitializeNewEntity(); 
            EntityCRUDOption = option;
        }

        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }


        #endregion

        #region Primitive Properties
	
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            { 
                return GetPropertyValue("Name", PocoInstance.Name); 
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", this.Name, value, PocoInstance.Name
                    , false, 255, false, newValue => { PocoInstance.Name = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Abbreviation
        {
            get
            { 
                return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); 
            }
            set
            {
                ValidateStringProperty("Abbreviation", this.Abbreviation, value, PocoInstance.Abbreviation
                    , true, 255, false, newValue => { PocoInstance.Abbreviation = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        internal string NameSpaceName
        {
            get
            { 
                return GetPropertyValue("NameSpaceName", PocoInstance.NameSpaceName); 
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("NameSpaceName", this.NameSpaceName, value, PocoInstance.NameSpaceName
                    , false, 255, false, newValue => { PocoInstance.NameSpaceName = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CreateById
        {
            get
            { 
                return GetNullableIdValue("CreateById", PocoInstance.CreateById); 
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, newValue => { PocoInstance.CreateById = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.DateTime> CreateDate
        {
            get
            { 
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate); 
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, newValue => { PocoInstance.CreateDate = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LastModifyById
        {
            get
            { 
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); 
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, newValue => { PocoInstance.LastModifyById = newValue; }, newValue => { }, () => { });
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.DateTime> LastModifyDate
        {
            get
            { 
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); 
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, newValue => { PocoInstance.LastModifyDate = newValue; }, newValue => { }, () => { });
            }
        }


        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Abbreviation = "Abbreviation";
            public const string NameSpaceName = "NameSpaceName";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames
                = new System.Collections.ObjectModel.Collection<string>(
                    new System.Collections.Generic.List<string>()
                    {
                        "Name",
                        "NameSpaceName"
                    });

        }

        #endregion

        #region Navigation Properties

        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        public override global::System.Collections.Generic.IEnumerable<global::Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            { 
                return new System.Collections.Generic.List<global::Callemex.Data.Objects.ICallemexEntity>(); 
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMessage = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, global::Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        #endregion

        #region Natural Key Logic

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("SharedNameBase.Name", Name))
            {
                return false;
            }
            if (!ValidateNaturalKey("SharedNameBase.NameSpaceName", NameSpaceName))
            {
                return false;
            }
            return true;
        }

        private static global::System.Collections.Generic.Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =

            new global::System.Collections.Generic.Dictionary<string, bool>()
		        {
			        { "Name", true},
			        { "NameSpaceName", true}		
		        };

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new global::System.InvalidOperationException("It is not valid property Name");
            }
            else
            {
                return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
            }
        }

        internal override string GetCompositekeysString()
        {
            var sb = new System.Text.StringBuilder();
            string SeparatorString = "";
            sb.Append(SeparatorString);
            if (Name.IsNotNull())
            {
                sb.Append(Name.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            }

            SeparatorString = ":";
            sb.Append(SeparatorString);

            if (NameSpaceName.IsNotNull())
            {
                sb.Append(NameSpaceName.ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            }

            return sb.ToString();
        }

        internal override global::System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new System.Collections.ObjectModel.ReadOnlyCollection<string>(
                    new System.Collections.Generic.List<string>()
                    {
                        "Name",
                        "NameSpaceName"
                    });
            }
        }
        #endregion

        #region Bulk Copy

        internal override string EntityQueryTableName
        {
            get
            {
                return
                    @"
              SELECT nm.ID AS Id, nm.Name AS Name, nm.Abbreviation AS Abbreviation, ns.Name AS NameSpaceCondition, ns.Name AS NameSpaceName,
                nm.CreateByID, nm.CreateDate, nm.LastModifyByID, nm.LastModifyDate
              FROM T_Name AS nm
              INNER JOIN T_NameSpace AS ns  ON nm.NameSpaceID = ns.ID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return
                    @"
              SELECT NM.ID ID, NM.NAME NAME, NM.ABBREVIATION ABBREVIATION, NS.NAME NAMESPACECONDITION, NS.NAME NAMESPACENAME,
                NM.CREATEBYID, NM.CREATEDATE, NM.LASTMODIFYBYID, NM.LASTMODIFYDATE
              FROM T_NAME NM
              INNER JOIN T_NAMESPACE NS  ON NM.NAMESPACEID = NS.ID
            ";
            }
        }

        private static System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new System.Collections.Generic.Dictionary<string, string>()
		{
			{ "NameSpaceName", "NameSpaceName"},
			{ "Id", "Id"},
			{ "Name", "Name"},
			{ "Abbreviation", "Abbreviation"},
			{ "CreateById", "CreateByID"},
			{ "CreateDate", "CreateDate"},
			{ "LastModifyById", "LastModifyByID"},
			{ "LastModifyDate", "LastModifyDate"},
		};

        internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override global::System.Data.IDataReader CreateDataReader(global::System.Collections.ObjectModel.ReadOnlyCollection<global::Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return
                entities.Select(e => e as SharedNameBase).
                ToList().AsDataReader();
        }

        #endregion
        
        /// <summary>
        /// This is a read only view entity, Save should never be called.
        /// </summary>
        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(global::Callemex.Data.Objects.ObjectContextWrapper context, 
            global::GARRALIN.Kingdom.POCO.KingdomContext pocoContext, global::System.Collections.Generic.List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = (from e in entities select e.Id).ToList();
            var pocoEntites = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);

            var all = pocoEntites.ToDictionary(e => e.Id);
            var existingIds = (from e in pocoEntites select e.Id).ToList();

            foreach (SharedNameBase e in entities)
            {
                if (IdDoesNotExistsInDatabase(existingIds, e))
                    continue;

                var dbEntity = all[e.Id];

                e.StopTracking();
                e.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                e.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                e.RemoveModifiedNavigationPropertyFromModifiedList();
                e.StartTracking();
            }

         }

        internal void ValidateEntity()
        {
        } 


        #region IESDLAuditUserInfo
        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion
    }

}

#pragma warning restore 1591

/*
 * Wraps a POCO record of the Kingdom layer in an entity that the Callemex data layer can query,
 * validate and bulk-load. Each property getter reads the matching POCO field through a base-class
 * helper. Each setter hands the current value, the new value, the raw POCO value and a private
 * SetPoco method to a base validation helper. Public constructors build a fresh POCO in the Added
 * state, while the internal one wraps an existing POCO as Unchanged. The rest supplies table
 * names, a property-to-column map for bulk readers, and a batch refresh that reloads values for
 * existing rows from the database.
 */
using System;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Collections.Generic;

using Callemex.Data;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    /// <summary>
    /// Entity with no navigation properties: AllNavigationEntities returns an empty list and
    /// ClearNavigationProperties has nothing to clear.
    /// </summary>
    [DataContract(IsReference = true), GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00142-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00142-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TControlPointSet : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
        #region Factory Implementation

        //this is getting hook up from POCO
        internal GARRALIN.Kingdom.POCO.TControlPointSet PocoInstance;

        /// <summary>
        /// The as casts yield null when the runtime types are not IKingdomQueryable of
        /// TControlPointSet or an expression over TControlPointSet, and that null is passed on to
        /// SelectedKingdomQueryable unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TControlPointSet, GARRALIN.Kingdom.POCO.TControlPointSet, TResult>(kingdomQueryable as IKingdomQueryable<TControlPointSet>, originalExpression as Expression<Func<TControlPointSet, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // The variable is typed so that the same SelectedKingdomQueryable overload as the
            // projecting GetInstance is chosen, but no projection expression is supplied.
            Expression<Func<TControlPointSet, TEntity>> expression = null;
            return new SelectedKingdomQueryable<TControlPointSet, GARRALIN.Kingdom.POCO.TControlPointSet, TEntity>(kingdomQueryable as IKingdomQueryable<TControlPointSet>, expression, currentAuthorId);
        }

        /// <summary>
        /// Shared by both public constructors: a new empty POCO is registered with the base as
        /// Added with no CRUD option.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TControlPointSet();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        public TControlPointSet() : base() { InitializeNewEntity(); }

        /// <summary>
        /// Wraps a POCO that already exists instead of creating one, so the entity starts as
        /// Unchanged and shares that POCO instance.
        /// </summary>
        internal TControlPointSet(GARRALIN.Kingdom.POCO.TControlPointSet poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// InitializeNewEntity runs first and passes CRUDOption.None to BaseInitialize, so the
        /// caller's option is assigned only afterwards.
        /// </summary>
        public TControlPointSet(CRUDOption option) : base()
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        #endregion

        #region ICallemexPocoEntity implementation
        /// <summary>
        /// Gives the base class access to the wrapped POCO that every getter reads and every
        /// SetPoco method writes.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }
        #endregion

        #region Primitive Properties

        /// <summary>
        /// The setter is internal, so only this assembly can change it; like every setter here, it
        /// passes no-op callbacks for the two trailing actions.
        /// </summary>
        [DataMember]
        public int AuthoredNameId 
        { 
            get
            {
                return GetPropertyValue<int>("AuthoredNameId", PocoInstance.AuthoredNameId); 
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, SetPocoAuthoredNameId, newValue =>{}, () => { });
            }
        }
    
        /// <summary>
        /// Writes straight into the POCO with no checks of its own; the setter above passes it to
        /// the validator as the write step.
        /// </summary>
        private void SetPocoAuthoredNameId(int newValue)
        {
            PocoInstance.AuthoredNameId = newValue;
        }

        [DataMember]
        public int OwningAuthorId 
        { 
            get
            {
                return GetPropertyValue<int>("OwningAuthorId", PocoInstance.OwningAuthorId); 
            }
            set
            {
                ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        /// <summary>
        /// Point counts are plain ints but go through the same ValidateIntNonReferenceIdProperty
        /// helper as the id fields.
        /// </summary>
        [DataMember]
        public int Location2dNumberPoints 
        { 
            get
            {
                return GetPropertyValue<int>("Location2dNumberPoints", PocoInstance.Location2dNumberPoints); 
            }
            set
            {
                ValidateIntNonReferenceIdProperty("Location2dNumberPoints", Location2dNumberPoints, value, PocoInstance.Location2dNumberPoints, SetPocoLocation2dNumberPoints, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoLocation2dNumberPoints(int newValue)
        {
            PocoInstance.Location2dNumberPoints = newValue;
        }

        [DataMember]
        public int Location3dNumberPoints 
        { 
            get
            {
                return GetPropertyValue<int>("Location3dNumberPoints", PocoInstance.Location3dNumberPoints); 
            }
            set
            {
                ValidateIntNonReferenceIdProperty("Location3dNumberPoints", Location3dNumberPoints, value, PocoInstance.Location3dNumberPoints, SetPocoLocation3dNumberPoints, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoLocation3dNumberPoints(int newValue)
        {
            PocoInstance.Location3dNumberPoints = newValue;
        }

        /// <summary>
        /// The only binary property; it uses ValidateBinaryProperty rather than the int helper, and
        /// the getter returns whatever array the base helper yields for the POCO value.
        /// </summary>
        [DataMember]
        public byte[] PackedData 
        { 
            get
            {
                return GetPropertyValue<byte[]>("PackedData", PocoInstance.PackedData); 
            }
            set
            {
                ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, SetPocoPackedData, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoPackedData(byte[] newValue)
        {
            PocoInstance.PackedData = newValue;
        }

        [DataMember]
        public int LocationType 
        { 
            get
            {
                return GetPropertyValue<int>("LocationType", PocoInstance.LocationType); 
            }
            set
            {
                ValidateIntNonReferenceIdProperty("LocationType", LocationType, value, PocoInstance.LocationType, SetPocoLocationType, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoLocationType(int newValue)
        {
            PocoInstance.LocationType = newValue;
        }

        #endregion

        #region AuditInfo Properties

        /// <summary>
        /// Nullable ids are read through GetNullableIdValue instead of GetPropertyValue, unlike the
        /// non-nullable ids above; the audit setters are all internal.
        /// </summary>
        [DataMember]
        public System.Nullable<int> CreateById 
        { 
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById); 
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// The type argument of GetPropertyValue is inferred here from the nullable DateTime POCO
        /// field.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> CreateDate 
        { 
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate); 
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public System.Nullable<int> LastModifyById 
        { 
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); 
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate 
        { 
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); 
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue =>{}, () => { });
            }
        }
    
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Entity Properties
        /// <summary>
        /// Matches the TControlPointSetSet collection on the POCO context that UpdateEntitysFromDb
        /// queries.
        /// </summary>
        public override string EntitySetName
        {
            get { return "TControlPointSetSet"; }
        }
    
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<ICallemexEntity>() { };
            }
        }
        #endregion

        #region Public Instance Methods

        /// <summary>
        /// No child entities exist, so only this entity is reported. It reports just when
        /// IsEntityValid is true, passing itself and a ConstraintException whose message names the
        /// parent's type and this type to errorHandler.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity /* this entity */, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
    
        #endregion

        #region ICallemexEntity implementation

        protected override void ClearNavigationProperties()
        {        
        }
        
        /// <summary>
        /// Table name for non-Oracle queries; the Oracle variant below is the same name in upper
        /// case.
        /// </summary>
        internal override string EntityQueryTableName
        {
            get { return "T_ControlPointSet"; }
        }
        
        internal override string EntityQueryOracleTableName
        {
            get { return "T_CONTROLPOINTSET"; }
        }

        /// <summary>
        /// Returns the static map shared by every instance, so a change made through it affects all
        /// TControlPointSet objects.
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }   

        /// <summary>
        /// Entries that are not TControlPointSet become null in the list because of the as cast,
        /// and the reader is built over that list.
        /// </summary>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TControlPointSet).ToList().AsDataReader();        
        }

        /// <summary>
        /// Refreshes a batch of in-memory entities from matching database rows; context is not read
        /// here, only pocoContext. A null or empty list, or a null pocoContext, returns without any
        /// query.
        /// </summary>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
               return;
            }
    
            List<int> ids = (from e in entities select e.Id).ToList();
    
            // AsNoTracking keeps the fetched POCOs out of the context's change tracking; they
            // serve only as a source of values.
            IQueryable<GARRALIN.Kingdom.POCO.TControlPointSet> dbEntities = pocoContext.TControlPointSetSet.AsNoTracking().WhereIn(e => e.Id, ids);
            // dbEntities is still an IQueryable, so building this dictionary and the id list on
            // the next line each run the query.
            Dictionary<int, GARRALIN.Kingdom.POCO.TControlPointSet> dbEntitiesDic = dbEntities.ToDictionary(e => e.Id);
            List<int> dbIds = dbEntities.Select(e => e.Id).ToList();
    
            // The foreach casts each CallemexEntity to TControlPointSet, which throws
            // InvalidCastException if the list holds another entity type.
            foreach (TControlPointSet entity in entities)
            {
                // Entities with no database row are skipped: for ids 5 and 7 where only 5 comes
                // back, entity 7 keeps its in-memory values untouched.
                if (IdDoesNotExistsInDatabase(dbIds, entity) == false)
                {
                    GARRALIN.Kingdom.POCO.TControlPointSet dbPoco = dbEntitiesDic[entity.Id];
                    // The BulkLoad flag, the value copy and the removal from the modified list all
                    // run while tracking is stopped; StartTracking must follow, or the entity
                    // stays untracked.
                    entity.StopTracking();
                    // OR-ing keeps any bulk flags already set on the entity.
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
        
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbPoco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #endregion
    
        #region IEntityWithAuditUserInfo Members
    
        /// <summary>
        /// Explicit interface member that assigns through the internal setter, so the same
        /// validation path runs as for any other write.
        /// </summary>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;            
        }
    
        #endregion

        #region Private Data Members
        /// <summary>
        /// Keys are the property names listed in PropertyName, and values are the database column
        /// names, whose spelling and case differ per column: Location2dNumberPoints maps to
        /// Location2D_NUM_PTS.
        /// </summary>
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "LocationType", "LocationType" },
            { "PackedData", "PACKEDDATA" },
            { "Location2dNumberPoints", "Location2D_NUM_PTS" },
            { "Location3dNumberPoints", "Location3D_NUM_PTS" },
            { "OwningAuthorId", "OwningAuthorID" },
            { "AuthoredNameId", "AuthoredNameID" },
            { "Id", "ID" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
        #endregion

        #region Static QueryMetadata Members (CodeGeneration: GenerateEntityProperty)
        /// <summary>
        /// Name constants matching the strings passed to GetPropertyValue and the validators and
        /// the keys of the column map, so queries can refer to properties without string literals.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";            
            public const string AuthoredNameId = "AuthoredNameId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string Location2dNumberPoints = "Location2dNumberPoints";
            public const string Location3dNumberPoints = "Location3dNumberPoints";
            public const string PackedData = "PackedData";
            public const string LocationType = "LocationType";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        } 
        #endregion
    }
}

using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Globalization;
using GARRALIN.Kingdom.POCO;
using Callemex.Entities.Files;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    /// <summary>
    /// There are no comments for Callemex.Entities.TWellPlanPoint in the schema.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{3D63D233-9655-4B39-A5E3-042578AB0BDC}")]
    [ObjectGuid("{3D63D233-9655-4B39-A5E3-042578AB0BDC}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal partial class TWellPlanPoint : CallemexEntity, IEntityWithAuditUserInfo
    {

        internal global::GARRALIN.Kingdom.POCO.TWellPlanPoint PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<
                    TWellPlanPoint, global::GARRALIN.Kingdom.POCO.TWellPlanPoint,
                    TResult>(kingdomQueryable as IKingdomQueryable<TWellPlanPoint>, originalExpression as System.Linq.Expressions.Expression<Func<TWellPlanPoint, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable,Int32 currentAuthorId)
        {
    		System.Linq.Expressions.Expression<Func<TWellPlanPoint, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<
                    TWellPlanPoint, global::GARRALIN.Kingdom.POCO.TWellPlanPoint,
                    TEntity>(kingdomQueryable as IKingdomQueryable<TWellPlanPoint>, originalExpression, currentAuthorId);
        }
    
        private void InitializeNewEntity()
        {
    		PocoInstance = new global::GARRALIN.Kingdom.POCO.TWellPlanPoint();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Default constructor. Allows instantiating new entities that are not built upon an
        /// external POCO entity.
        /// </summary>
        public TWellPlanPoint()
        {
    		InitializeNewEntity();
        }

        internal TWellPlanPoint(global::GARRALIN.Kingdom.POCO.TWellPlanPoint poco)
        {
    		PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Constructor that works on properties that allows/disallow to create/update/delete
        /// </summary>
        public TWellPlanPoint(CRUDOption option)
        {
    		InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        [DataMember]
        public int WellPlanId
        {
            get
    		{
                return GetPropertyValue("WellPlanId", PocoInstance.WellPlanId);
            }

            internal set
            {
                ValidateIntNonReferenceIdProperty("WellPlanId", WellPlanId, value, PocoInstance.WellPlanId,  
                    SetPocoWellPlanId, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoWellPlanId(int newValue)
        {
            PocoInstance.WellPlanId = newValue;
        }
    
        [DataMember]
        internal Double? X
        {
            get
    		{
                return GetPropertyValue("X", PocoInstance.X);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "X", X, value, PocoInstance.X,  
                    SetPocoX, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoX(Double? newValue)
        {
            PocoInstance.X = newValue;
        }
    
        [DataMember]
        internal Double? Y
        {
            get
    		{
                return GetPropertyValue("Y", PocoInstance.Y);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "Y", Y, value, PocoInstance.Y,  
                    SetPocoY, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoY(Double? newValue)
        {
            PocoInstance.Y = newValue;
        }
    
        [DataMember]
        internal Double? Z
        {
            get
    		{
                return GetPropertyValue("Z", PocoInstance.Z);
            }

            set
            {
                ValidateNullableDoubleProperty(false, "Z", Z, value, PocoInstance.Z,  
                    SetPocoZ, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoZ(Double? newValue)
        {
            PocoInstance.Z = newValue;
        }
    
        [DataMember]
        internal Int32? PointType
        {
            get
    		{
                return GetPropertyValue("PointType", PocoInstance.PointType);
            }

            set
            {
                ValidateIntNonReferenceIdProperty("PointType", PointType, value, PocoInstance.PointType,  
                    SetPocoPointType, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoPointType(Int32? newValue)
        {
            PocoInstance.PointType = newValue;
        }
    
        [DataMember]
        public int PointOrder
        {
            get
    		{
                return GetPropertyValue("PointOrder", PocoInstance.PointOrder);
            }

            internal set
            {
                ValidateIntNonReferenceIdProperty("PointOrder", PointOrder, value, PocoInstance.PointOrder,  
                    SetPocoPointOrder, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoPointOrder(int newValue)
        {
            PocoInstance.PointOrder = newValue;
        }
    
        [DataMember]
        public Int32? CreateById
        {
            get
    		{
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }

            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,  
                    SetPocoCreateById, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoCreateById(Int32? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
    
        [DataMember]
        public DateTime? CreateDate
        {
            get
    		{
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }

            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,  
                    SetPocoCreateDate, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
    
        [DataMember]
        public Int32? LastModifyById
        {
            get
    		{
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }

            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById,  
                    SetPocoLastModifyById, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoLastModifyById(Int32? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
    
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
    		{
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }

            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,  
                    SetPocoLastModifyDate, 
                    (newValue) => { }, 
                    () => {  });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
    
        public override string EntitySetName
        {
            get { return "TWellPlanPointSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities { get { return new List<ICallemexEntity>(); }}

        /// <summary>
        /// <para>If this entity is still valid, calls the error handler with a constraint
        /// error that names the parent entity type and this entity type.</para>
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture,
                    global::Callemex.Entities.Properties.Resources.InvalidParent, 
                        patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        #region private methods

        protected override void ClearNavigationProperties()
        {
        }
        #endregion

        internal override string EntityQueryTableName { get { return "T_WellPlanPoint"; } }

        internal override string EntityQueryOracleTableName { get { return "T_WELLPLANPOINT"; } }

        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }
        private static Dictionary<string, string> _dBAttributeColumnPairs = 
            new Dictionary<string, string> {
                                    { "PointOrder", "PointOrder" },
                                    { "PointType", "PointType" },
                                    { "Z", "Z" },
                                    { "Y", "Y" },
                                    { "X", "X" },
                                    { "WellPlanId", "WellPlanId" },
                                    { "Id", "Id" },
                                    { "CreateById", "CreateByID" },
                                    { "CreateDate", "CreateDate" },
                                    { "LastModifyById", "LastModifyByID" },
                                    { "LastModifyDate", "LastModifyDate" },
                                };

        internal override IDataReader CreateDataReader(
                ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                    select e as TWellPlanPoint).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, 
                KingdomContext pocoContext, List<CallemexEntity> entities, Int32 currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
    
            var entityIdsToUpdate = entities.Select(e => e.Id).ToList();
            var targetEntitiesFromDb = pocoContext.TWellPlanPointSet.AsNoTracking().WhereIn(e => e.Id, entityIdsToUpdate);
            var targetDictionary = targetEntitiesFromDb.ToDictionary(e => e.Id);
            var allFreshEntityIds = targetEntitiesFromDb.Select(e => e.Id).ToList();
            
            foreach (TWellPlanPoint theEntityToUpdate in entities)
            {
                if (!IdDoesNotExistsInDatabase(allFreshEntityIds, theEntityToUpdate)) {
                    var dataBasePoco = targetDictionary[theEntityToUpdate.Id];
                    theEntityToUpdate.StopTracking();
	    			theEntityToUpdate.BulkActions |= BulkActionFlags.BulkLoad;
    				theEntityToUpdate.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dataBasePoco);
    				theEntityToUpdate.RemoveModifiedNavigationPropertyFromModifiedList();
                    theEntityToUpdate.StartTracking();
                }
            }
        }

    	#region Entity validation
    	
        internal void ValidateEntity()
        {
        }
     	
    	#endregion

    	#region IEntityWithAuditUserInfo
		void IEntityWithAuditUserInfo.SetLastModifyById(Int32 id)
		{
			LastModifyById = id;
		}
    	#endregion
        
    }  // end of class TWellPlanPoint
}  // end of namespace Callemex.Entities

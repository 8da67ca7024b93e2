/*
 * Wraps one stored surface record so callers read and write its fields through tracked, checked
 * properties. A Surface made with the public constructor gets a new stored object and starts as
 * added with a create option. The internal constructor wraps an object that is already loaded and
 * starts unchanged. Each getter passes the property name and the stored value to GetPropertyValue.
 * Each setter passes the name, the current and new values and a write-back lambda to a validator,
 * so the stored field changes only through that lambda. The two GetInstance overloads build typed
 * queries over surfaces and their stored type.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The surface entity over the stored Surface, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Surface : CallemexEntity
    {
        /// <summary>
        /// The stored object that every property reads from and writes to. Both constructors assign
        /// it, and every getter and setter dereferences it, so it has to be set before any property
        /// is used.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Surface PocoInstance;

        /// <summary>
        /// Use for a surface that does not exist in storage yet; InitializeNewEntity gives it its
        /// own blank stored object.
        /// </summary>
        public Surface()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a surface that was already loaded, so it starts unchanged with no pending
        /// operation.
        /// </summary>
        internal Surface(GARRALIN.Kingdom.POCO.Surface poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            // Unlike the loading constructor, the entity owns a new blank stored object here, so
            // every field starts at the stored type's defaults.
            PocoInstance = new GARRALIN.Kingdom.POCO.Surface();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a query over surfaces that applies a projection. The query and the expression are
        /// cast with as, so if TEntity is not Surface both casts give null and the new query
        /// receives null arguments instead of an exception.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Surface, GARRALIN.Kingdom.POCO.Surface, TResult>(kingdomQueryable as IKingdomQueryable<Surface>, originalExpression as Expression<Func<Surface, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload but passes no expression, so the query works on the
        /// entity type itself.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Surface, GARRALIN.Kingdom.POCO.Surface, TEntity>(kingdomQueryable as IKingdomQueryable<Surface>, null, currentAuthorId);
        }

        /// <summary>
        /// Hands the wrapped stored object to the base class through its shared interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        /// <summary>
        /// Each entity type shown returns its own set name, formed from the type name plus Set.
        /// </summary>
        public override string EntitySetName
        {
            get { return "SurfaceSet"; }
        }

        /// <summary>
        /// Surface declares no navigation properties, so there is nothing for this override to
        /// clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int? DefiningObjectId
        {
            get { return GetPropertyValue("DefiningObjectId", PocoInstance.DefiningObjectId); }
            // The name string given to the getter and the setter matches the property name in
            // every property of this file. The lambda is the only code that writes the stored
            // field.
            set { ValidateIntNonReferenceIdProperty("DefiningObjectId", DefiningObjectId, value, PocoInstance.DefiningObjectId, p => PocoInstance.DefiningObjectId = p); }
        }

        [DataMember]
        public string DefiningObjectType
        {
            get { return GetPropertyValue("DefiningObjectType", PocoInstance.DefiningObjectType); }
            // String fields all go through ValidateStringProperty with the same three option
            // arguments, in the same order, as Name and the SurfDef_ string fields.
            set { ValidateStringProperty("DefiningObjectType", DefiningObjectType, value, PocoInstance.DefiningObjectType, true, 0, false, p => PocoInstance.DefiningObjectType = p); }
        }

        [DataMember]
        public double? DepthOffset
        {
            get { return GetPropertyValue("DepthOffset", PocoInstance.DepthOffset); }
            set { ValidateNullableDoubleProperty(false, "DepthOffset", DepthOffset, value, PocoInstance.DepthOffset, p => PocoInstance.DepthOffset = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public byte[] PackedData
        {
            get { return GetPropertyValue("PackedData", PocoInstance.PackedData); }
            // PackedData is the only binary field here and the only one routed through
            // ValidateBinaryProperty.
            set { ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, p => PocoInstance.PackedData = p); }
        }

        [DataMember]
        public string SurfDef_Max
        {
            get { return GetPropertyValue("SurfDef_Max", PocoInstance.SurfDef_Max); }
            // SurfDef_Max, SurfDef_Mean, SurfDef_Min and SurfDef_StdDev are strings checked like
            // Name. SurfDef_NUM_PTS and SurfDef_STG_FMT are nullable ints that go through the int
            // validator.
            set { ValidateStringProperty("SurfDef_Max", SurfDef_Max, value, PocoInstance.SurfDef_Max, true, 0, false, p => PocoInstance.SurfDef_Max = p); }
        }

        [DataMember]
        public string SurfDef_Mean
        {
            get { return GetPropertyValue("SurfDef_Mean", PocoInstance.SurfDef_Mean); }
            set { ValidateStringProperty("SurfDef_Mean", SurfDef_Mean, value, PocoInstance.SurfDef_Mean, true, 0, false, p => PocoInstance.SurfDef_Mean = p); }
        }

        [DataMember]
        public string SurfDef_Min
        {
            get { return GetPropertyValue("SurfDef_Min", PocoInstance.SurfDef_Min); }
            set { ValidateStringProperty("SurfDef_Min", SurfDef_Min, value, PocoInstance.SurfDef_Min, true, 0, false, p => PocoInstance.SurfDef_Min = p); }
        }

        [DataMember]
        public int? SurfDef_NUM_PTS
        {
            get { return GetPropertyValue("SurfDef_NUM_PTS", PocoInstance.SurfDef_NUM_PTS); }
            set { ValidateIntNonReferenceIdProperty("SurfDef_NUM_PTS", SurfDef_NUM_PTS, value, PocoInstance.SurfDef_NUM_PTS, p => PocoInstance.SurfDef_NUM_PTS = p); }
        }

        [DataMember]
        public int? SurfDef_STG_FMT
        {
            get { return GetPropertyValue("SurfDef_STG_FMT", PocoInstance.SurfDef_STG_FMT); }
            set { ValidateIntNonReferenceIdProperty("SurfDef_STG_FMT", SurfDef_STG_FMT, value, PocoInstance.SurfDef_STG_FMT, p => PocoInstance.SurfDef_STG_FMT = p); }
        }

        [DataMember]
        public string SurfDef_StdDev
        {
            get { return GetPropertyValue("SurfDef_StdDev", PocoInstance.SurfDef_StdDev); }
            set { ValidateStringProperty("SurfDef_StdDev", SurfDef_StdDev, value, PocoInstance.SurfDef_StdDev, true, 0, false, p => PocoInstance.SurfDef_StdDev = p); }
        }

        [DataMember]
        public int? Type
        {
            get { return GetPropertyValue("Type", PocoInstance.Type); }
            set { ValidateIntNonReferenceIdProperty("Type", Type, value, PocoInstance.Type, p => PocoInstance.Type = p); }
        }

        /// <summary>
        /// No checks across fields are made here; each setter checks only its own value.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}

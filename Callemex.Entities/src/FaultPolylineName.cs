/*
 * Wraps a stored fault polyline name record, exposing its abbreviation, description, name and
 * owning author through the base entity's property checks. It has no navigation links of its own.
 * It also supplies the object guid of the FaultPolyline type, which identifies what kind of object
 * these names belong to.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault polyline name entity over the stored FaultPolylineName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolylineName : CallemexEntity
    {
        /// <summary>
        /// The stored record behind this entity; each constructor sets it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultPolylineName PocoInstance;

        /// <summary>
        /// A new name: an empty record is created and registered as added, pending a create.
        /// </summary>
        public FaultPolylineName()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record already loaded from the store, so it starts unchanged.
        /// </summary>
        internal FaultPolylineName(GARRALIN.Kingdom.POCO.FaultPolylineName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolylineName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null instead of throwing when the types do not match
            // FaultPolylineName.
            return new SelectedKingdomQueryable<FaultPolylineName, GARRALIN.Kingdom.POCO.FaultPolylineName, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolylineName>, originalExpression as Expression<Func<FaultPolylineName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolylineName, GARRALIN.Kingdom.POCO.FaultPolylineName, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolylineName>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FaultPolylineNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // Each setter passes the name, the current value, the new value, the stored value and
            // a record-writing lambda; the remaining arguments go to the base check as they stand.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
            set { ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 0, false, p => PocoInstance.Description = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            // Checked as a plain integer, not as a reference id, so no linked entity is reset when
            // it changes.
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The object guid of a fault polyline, the type of the names in the fault polyline name
        /// space.
        /// </summary>
        internal static string FaultPolylineGuid
        {
            // Builds a throwaway FaultPolyline just to read its guid. Every read therefore runs
            // the full new-entity setup: a new record in the added state.
            get { return new FaultPolyline().ObjectGuid(); }
        }
    }
}

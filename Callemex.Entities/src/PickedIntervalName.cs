/*
 * Wraps a stored PickedIntervalName record as a tracked entity, so every property read and write
 * goes to the record in PocoInstance through the base class helpers. The public constructor starts
 * a new record as Added with a Create option. The internal constructor adopts a record that was
 * already loaded, as Unchanged with no option. Both GetInstance overloads pass queries over this
 * type to a SelectedKingdomQueryable typed by both the entity and its stored record.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The picked interval name entity over the stored PickedIntervalName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PickedIntervalName : CallemexEntity
    {
        /// <summary>
        /// The wrapped record. Both constructors set it before BaseInitialize runs, because every
        /// property below reads or writes it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.PickedIntervalName PocoInstance;

        public PickedIntervalName()
        {
            InitializeNewEntity();
        }

        internal PickedIntervalName(GARRALIN.Kingdom.POCO.PickedIntervalName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PickedIntervalName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Each as cast yields null when TEntity or the expression's type is not this entity,
            // and that null is passed on unchanged.
            return new SelectedKingdomQueryable<PickedIntervalName, GARRALIN.Kingdom.POCO.PickedIntervalName, TResult>(kingdomQueryable as IKingdomQueryable<PickedIntervalName>, originalExpression as Expression<Func<PickedIntervalName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // Same as the overload above but with no projection, so null takes the place of the
            // expression.
            return new SelectedKingdomQueryable<PickedIntervalName, GARRALIN.Kingdom.POCO.PickedIntervalName, TEntity>(kingdomQueryable as IKingdomQueryable<PickedIntervalName>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "PickedIntervalNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // The current value comes through the getter, so it is whatever GetPropertyValue
            // reports. The lambda is how the value is written into the stored record.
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
            // Unlike the reference ids on other entities, no resetReference callback is passed,
            // because this entity has no navigation property for the owning author.
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The object guid of a surface pick, the type of the names in the picked interval name
        /// space.
        /// </summary>
        internal static string SurfacePickGuid
        {
            // Creates a new SurfacePick on every read only to ask it for its ObjectGuid; nothing
            // is cached.
            get { return new SurfacePick().ObjectGuid(); }
        }
    }
}

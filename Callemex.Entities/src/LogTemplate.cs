/*
 * Exposes a stored log template record through a tracked entity with four scalar properties that
 * read through GetPropertyValue and write only through validation helpers. Each setter hands its
 * helper the property name, the current value as read through the getter, the new value, the
 * stored record value and a lambda. That lambda is the only path by which a new value reaches the
 * record. The entity has no navigation properties, and the base class reaches the record through
 * ICallemexPocoEntity.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The log template entity over the stored LogTemplate, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LogTemplate : CallemexEntity
    {
        /// <summary>
        /// The stored record behind every property, set once by either constructor and not replaced
        /// anywhere else in this class.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.LogTemplate PocoInstance;

        public LogTemplate()
        {
            InitializeNewEntity();
        }

        internal LogTemplate(GARRALIN.Kingdom.POCO.LogTemplate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LogTemplate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogTemplate, GARRALIN.Kingdom.POCO.LogTemplate, TResult>(kingdomQueryable as IKingdomQueryable<LogTemplate>, originalExpression as Expression<Func<LogTemplate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogTemplate, GARRALIN.Kingdom.POCO.LogTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<LogTemplate>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            // Fixed name of the entity set this type belongs to, returned for every instance.
            get { return "LogTemplateSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // The current value is read through the getter rather than the record, so the helper
            // compares against whatever GetPropertyValue reports for this name.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            // Treated as a plain number: the non-reference helper takes no reset callback, so no
            // related object is cleared when this id changes.
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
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
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps a stored eco tax constraint and its link to an eco tax, held both as the Tax object and as
 * TaxId. A new entity gets a fresh stored object in the added state, and a wrapped stored object
 * starts unchanged. Setting Tax updates the stored link, copies the tax's id into TaxId and
 * records the old tax with the change tracker. A TaxId that differs from the loaded tax's id
 * clears Tax. Static helpers create deleted entities from ids.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The eco tax constraint entity over the stored EcoTaxConstraint, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoTaxConstraint : CallemexEntity
    {
        /// <summary>
        /// Every property reads and writes this stored object, assigned once by a constructor.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.EcoTaxConstraint PocoInstance;

        public EcoTaxConstraint()
        {
            InitializeNewEntity();
        }

        internal EcoTaxConstraint(GARRALIN.Kingdom.POCO.EcoTaxConstraint poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoTaxConstraint();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Arguments are cast with as, so a queryable or expression over a different entity type
        /// becomes null in the wrapper.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTaxConstraint, GARRALIN.Kingdom.POCO.EcoTaxConstraint, TResult>(kingdomQueryable as IKingdomQueryable<EcoTaxConstraint>, originalExpression as Expression<Func<EcoTaxConstraint, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoTaxConstraint, GARRALIN.Kingdom.POCO.EcoTaxConstraint, TEntity>(kingdomQueryable as IKingdomQueryable<EcoTaxConstraint>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoTaxConstraintSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private EcoTax _tax;

        [DataMember]
        public EcoTax Tax
        {
            get
            {
                // Builds the tax entity from the stored link on first read and caches it until the
                // setter replaces it.
                if (_tax == null && PocoInstance.Tax != null)
                {
                    _tax = PocoInstance.Tax.GetOrCreateEntity<EcoTax>();
                }

                return _tax;
            }
            set
            {
                // The Tax getter may load the current tax first. Assigning the same instance is
                // skipped, but null always proceeds, so clearing still runs the change record and
                // notification.
                if (!ReferenceEquals(Tax, value) || value == null)
                {
                    var previousValue = _tax;
                    _tax = value;
                    PocoInstance.Tax = value == null ? null : value.PocoInstance;
                    FixupTax(previousValue);
                    OnNavigationPropertyChanged("Tax");
                }
            }
        }

        private void FixupTax(EcoTax previousValue)
        {
            // While deserializing, the link is set without copying the id or recording an original
            // value.
            if (IsDeserializing)
            {
                return;
            }

            if (Tax != null)
            {

                // With the id copied, ResetTax sees matching ids and keeps Tax. Clearing Tax
                // leaves TaxId as it was.
                TaxId = Tax.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Keeps the replaced tax, null included, as the original value of Tax.
                ChangeTracker.RecordOriginalValue("Tax", previousValue);
            }
        }

        [DataMember]
        public int TaxId
        {
            get { return GetPropertyValue("TaxId", PocoInstance.TaxId); }
            // ResetTax is handed in as the reset callback, so a changed id can drop a Tax that no
            // longer matches.
            set { ValidateIntReferenceIdProperty("TaxId", TaxId, value, PocoInstance.TaxId, p => PocoInstance.TaxId = p, resetReference: ResetTax); }
        }

        private void ResetTax(int newValue)
        {
            // Example: Tax with id 8 loaded and TaxId set to 9, so Tax becomes null and its setter
            // records tax 8. Setting 8 again changes nothing.
            if (!IsDeserializing && Tax != null && Tax.Id != newValue)
            {
                Tax = null;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list returns an empty collection; every id, duplicated or not, gives its own
            // deleted entity.
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static EcoTaxConstraint CreateEntityAsDeleted(int id)
        {
            // The constructor leaves the entity added with a new stored object; after Id is
            // assigned, MarkAsDeleted changes its state to deleted.
            var entity = new EcoTaxConstraint { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps one stored capex amortization record, the POCO in PocoInstance, as a tracked entity linked
 * to a required EcoCapex through Capex and CapexId. Setting Capex stores the POCO reference, then
 * FixupCapex copies the capex Id into CapexId and records the previous value. Setting CapexId is
 * validated by a base helper, with ResetCapex clearing a link whose Id no longer matches. No
 * collection on the capex side is updated. Static helpers build placeholders marked as deleted
 * from ids.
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
    /// The eco capex amortize entity over the stored EcoCapexAmortize, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapexAmortize : CallemexEntity
    {
        /// <summary>
        /// Stored object behind every property; assigned by both constructors before BaseInitialize
        /// sees it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.EcoCapexAmortize PocoInstance;

        public EcoCapexAmortize()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Starts as Unchanged with no CRUD option, so only later edits to the given POCO count as
        /// changes.
        /// </summary>
        internal EcoCapexAmortize(GARRALIN.Kingdom.POCO.EcoCapexAmortize poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapexAmortize();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Both as conversions give null when TEntity is not EcoCapexAmortize, and that null goes
        /// into the new query.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexAmortize, GARRALIN.Kingdom.POCO.EcoCapexAmortize, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapexAmortize>, originalExpression as Expression<Func<EcoCapexAmortize, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexAmortize, GARRALIN.Kingdom.POCO.EcoCapexAmortize, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapexAmortize>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexAmortizeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached Capex wrapper, created on the first read when the POCO has a Capex.
        /// </summary>
        private EcoCapex _capex;

        [DataMember]
        public EcoCapex Capex
        {
            get
            {
                if (_capex == null && PocoInstance.Capex != null)
                {
                    _capex = PocoInstance.Capex.GetOrCreateEntity<EcoCapex>();
                }

                return _capex;
            }
            set
            {
                // The getter call fills the cache before previousValue is taken. The same non-null
                // instance does nothing, and null always proceeds to fixup and notification.
                if (!ReferenceEquals(Capex, value) || value == null)
                {
                    var previousValue = _capex;
                    _capex = value;
                    PocoInstance.Capex = value == null ? null : value.PocoInstance;
                    FixupCapex(previousValue);
                    OnNavigationPropertyChanged("Capex");
                }
            }
        }

        private void FixupCapex(EcoCapex previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Only a non-null Capex writes the key; clearing the link leaves CapexId as it was.
            if (Capex != null)
            {

                CapexId = Capex.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Capex", previousValue);
            }
        }

        /// <summary>
        /// Required int key, written through ValidateIntReferenceIdProperty with a lambda that
        /// writes PocoInstance.CapexId and ResetCapex as the callback.
        /// </summary>
        [DataMember]
        public int CapexId
        {
            get { return GetPropertyValue("CapexId", PocoInstance.CapexId); }
            set { ValidateIntReferenceIdProperty("CapexId", CapexId, value, PocoInstance.CapexId, p => PocoInstance.CapexId = p, resetReference: ResetCapex); }
        }

        /// <summary>
        /// Example: Capex.Id is 6 and the key is set to 11, so Capex becomes null and its fixup
        /// records 6's wrapper as the original value.
        /// </summary>
        private void ResetCapex(int newValue)
        {
            if (!IsDeserializing && Capex != null && Capex.Id != newValue)
            {
                Capex = null;
            }
        }

        /// <summary>
        /// Null gives an empty collection; duplicate ids give separate entities.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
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

        /// <summary>
        /// Constructed as Added, then given the Id, then marked deleted, in that order.
        /// </summary>
        internal static EcoCapexAmortize CreateEntityAsDeleted(int id)
        {
            var entity = new EcoCapexAmortize { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

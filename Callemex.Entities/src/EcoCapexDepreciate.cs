/*
 * Wraps one stored capex depreciation record, the POCO in PocoInstance, as a tracked entity linked
 * to a required EcoCapex through Capex and CapexId. The Capex setter stores the POCO reference,
 * and FixupCapex then copies the capex Id into CapexId and records the previous value. Writing
 * CapexId passes through a base helper, with ResetCapex clearing a linked capex whose Id no longer
 * matches. Nothing on the capex side is updated. Static helpers turn bare ids into placeholders
 * marked as deleted.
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
    /// The eco capex depreciate entity over the stored EcoCapexDepreciate, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class EcoCapexDepreciate : CallemexEntity
    {
        /// <summary>
        /// Stored object behind every property; both constructors assign it before BaseInitialize
        /// is called.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.EcoCapexDepreciate PocoInstance;

        public EcoCapexDepreciate()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps the given POCO as Unchanged with no CRUD option; the public constructor instead
        /// starts a fresh POCO as Added.
        /// </summary>
        internal EcoCapexDepreciate(GARRALIN.Kingdom.POCO.EcoCapexDepreciate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.EcoCapexDepreciate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// When TEntity is not EcoCapexDepreciate, the as conversions yield null, which is passed
        /// into the query as is.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexDepreciate, GARRALIN.Kingdom.POCO.EcoCapexDepreciate, TResult>(kingdomQueryable as IKingdomQueryable<EcoCapexDepreciate>, originalExpression as Expression<Func<EcoCapexDepreciate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<EcoCapexDepreciate, GARRALIN.Kingdom.POCO.EcoCapexDepreciate, TEntity>(kingdomQueryable as IKingdomQueryable<EcoCapexDepreciate>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "EcoCapexDepreciateSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached Capex wrapper, created from the POCO's Capex the first time it is read.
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
                // Reading Capex fills the cache before previousValue is taken. Assigning the same
                // non-null instance is skipped, while null always runs the fixup and the
                // notification.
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

            // The key is written only for a non-null Capex; setting the link to null keeps the old
            // CapexId.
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
        /// Required int key, passed through ValidateIntReferenceIdProperty with the current, new
        /// and stored values, a lambda that writes PocoInstance.CapexId, and ResetCapex.
        /// </summary>
        [DataMember]
        public int CapexId
        {
            get { return GetPropertyValue("CapexId", PocoInstance.CapexId); }
            set { ValidateIntReferenceIdProperty("CapexId", CapexId, value, PocoInstance.CapexId, p => PocoInstance.CapexId = p, resetReference: ResetCapex); }
        }

        /// <summary>
        /// Example: with Capex.Id 6, setting the key to 6 keeps the link and setting it to 11
        /// clears it; nothing happens while deserializing.
        /// </summary>
        private void ResetCapex(int newValue)
        {
            if (!IsDeserializing && Capex != null && Capex.Id != newValue)
            {
                Capex = null;
            }
        }

        /// <summary>
        /// Returns an empty collection for a null list, otherwise one entity per id, in list order.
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
        /// The public constructor runs first, so the entity is Added with a fresh POCO before the
        /// Id is set and MarkAsDeleted is called.
        /// </summary>
        internal static EcoCapexDepreciate CreateEntityAsDeleted(int id)
        {
            var entity = new EcoCapexDepreciate { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

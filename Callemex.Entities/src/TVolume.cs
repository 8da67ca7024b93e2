/*
 * Wraps a stored GARRALIN.Kingdom.POCO.TVolume record in a CallemexEntity, so callers read and
 * write it through the base class's tracked accessors. The public constructor creates a fresh
 * record in the Added state with a Create operation. The internal constructor adopts an existing
 * record as Unchanged with no pending operation. The GetInstance overloads hand queries to a
 * SelectedKingdomQueryable typed over this entity and its record. AuthoredNameId reads and writes
 * the record's field through the base helpers.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The t volume entity over the stored TVolume, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TVolume : CallemexEntity
    {
        /// <summary>
        /// The record that every accessor reads from and writes to; both constructors set it before
        /// anything else touches it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TVolume PocoInstance;

        public TVolume()
        {
            InitializeNewEntity();
        }

        internal TVolume(GARRALIN.Kingdom.POCO.TVolume poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TVolume();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts yield null when TEntity or the expression type is not TVolume, so the
            // query object receives null instead of a failing cast.
            return new SelectedKingdomQueryable<TVolume, GARRALIN.Kingdom.POCO.TVolume, TResult>(kingdomQueryable as IKingdomQueryable<TVolume>, originalExpression as Expression<Func<TVolume, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TVolume, GARRALIN.Kingdom.POCO.TVolume, TEntity>(kingdomQueryable as IKingdomQueryable<TVolume>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TVolumeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            // Inside this class, the setter lambda is the only code that writes
            // PocoInstance.AuthoredNameId. The name, current value and stored value go to the base
            // check along with it.
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

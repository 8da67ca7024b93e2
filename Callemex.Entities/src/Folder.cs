/*
 * Wraps a stored folder record whose only field is its Location string. Reads and writes go
 * through the base entity's property checks, and new folders are registered as added so the store
 * creates them.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The folder entity over the stored Folder, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Folder : CallemexEntity
    {
        /// <summary>
        /// The stored record behind this entity; each constructor sets it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Folder PocoInstance;

        public Folder()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record already loaded from the store, so it starts unchanged with no pending
        /// create.
        /// </summary>
        internal Folder(GARRALIN.Kingdom.POCO.Folder poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Folder();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null instead of throwing when the types do not match Folder.
            return new SelectedKingdomQueryable<Folder, GARRALIN.Kingdom.POCO.Folder, TResult>(kingdomQueryable as IKingdomQueryable<Folder>, originalExpression as Expression<Func<Folder, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Folder, GARRALIN.Kingdom.POCO.Folder, TEntity>(kingdomQueryable as IKingdomQueryable<Folder>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FolderSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Location
        {
            get { return GetPropertyValue("Location", PocoInstance.Location); }
            // The setter passes the name, the current value, the new value, the stored value and a
            // record-writing lambda; the remaining arguments go to the base check as they stand.
            set { ValidateStringProperty("Location", Location, value, PocoInstance.Location, true, 0, false, p => PocoInstance.Location = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

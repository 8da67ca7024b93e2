using Callemex.Data.Objects;
using Callemex.Entities.Files;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GARRALINPoco = GARRALIN.Kingdom.POCO;


namespace Callemex.Entities
{
    /// <summary>Defines a production data type.  Includes formation and waterflood, etc.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "EntityFramework T4 Template", "Visual Studio 2010" )]
    [System.Runtime.Serialization.DataContractAttribute( IsReference = true )]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProductionTestHeader))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FormationTestHeader))]
    [TableGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]

    public class BoreholeEventTestType : SharedNameBase
    {
        #region Fixup

        private Callemex.Data.Objects.TrackableCollection<ProductionTestHeader> _productionTestHeaders;
        private Callemex.Data.Objects.TrackableCollection<FormationTestHeader> _formationTestHeaders;

        #endregion

        #region Custom Initialization

        /// <summary>
        /// CustomInitialization handles customized initilization, such as update path and name space condition.
        /// </summary>
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = BoreholeEventTestType._NameSpaceCondition;
            }
        }

        internal GARRALINPoco.BoreholeEventTestType PocoInstanceBoreholeEventTestType
        {
            get { return (this.PocoInstance as GARRALINPoco.BoreholeEventTestType); }
        }

        internal static string _NameSpaceCondition = "BhTestType";

        #endregion

        /// <summary>
        /// Gets an ISelectedKingdomQueryable containing a projection/filtered selection of eSMITH BoreholeEventTestType objects retrieved
        /// from a previously established context.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="kingdomQueryable">An IKingdomQueryable of entity type TEntity.  For
        /// generic use by helper classes and methods that use reflection to set the context.</param>
        /// <param name="originalExpression">An Expression of the eSMITH projection to be applied
        /// to entities of type TEntity.  For generic use by helper classes and methods that use reflection to set the context.</param>
        /// <param name="currentAuthorId">The context-generated Kingdom AuthorId used to track the current author.</param>
        /// <returns></returns>
        /// <remarks>This overload is useful when a context must be set using strongly-typed parameters from clients v.s. using
        /// reflection to do so.  An example would be when a custom client query involves joins with other entities.
        /// If using the eSMITH API directly in the client code, this method would not normally need to be called.</remarks>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeEventTestType, GARRALINPoco.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeEventTestType>, originalExpression as System.Linq.Expressions.Expression<System.Func<BoreholeEventTestType, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Gets an ISelectedKingdomQueryable initialized with the IQueryable contained in the given IKingdomQueryable.
        /// </summary>
        /// <typeparam name="TEntity">The return type of the ISelectedKingdomQueryable object.</typeparam>
        /// <param name="kingdomQueryable">An IKingdomQueryable of entity type TEntity.  For
        /// generic use by helper classes and methods that use reflection to set the context.</param>
        /// <param name="currentAuthorId">The context-generated Kingdom AuthorId used to track the current author.</param>
        /// <returns></returns>
        /// <remarks>This overload is useful when a context must be set using strongly-typed parameters from clients v.s. using
        /// reflection to do so.  An example would be when a custom client query involves joins with other entities.
        /// If using the eSMITH API directly in the client code, this method would not normally need to be called.</remarks>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<BoreholeEventTestType, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<BoreholeEventTestType, GARRALINPoco.SharedNameBase, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<BoreholeEventTestType>, originalExpression, currentAuthorId);
        }

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALINPoco.BoreholeEventTestType();
            base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>Constructors a BoreholeEventTestType entity.</summary>
        public BoreholeEventTestType()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Constructors a BoreholeEventTestType entity given poco kingdom proxy.  Required by the context. Not Used directly.
        /// </summary>
        /// <param name="poco">GARRALIN kingdom proxy to be set for the BoreholeEventTestType entity.</param>
        internal BoreholeEventTestType(GARRALINPoco.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALINPoco.BoreholeEventTestType;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Constructors a BoreholeEventTestType with addressed CRUD option.
        /// </summary>
        /// <param name="option">CRUDOption for Create,Read,Update or Delete</param>
        public BoreholeEventTestType(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion // Constructors

        internal override GARRALINPoco.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        #region POCO Children

        [System.Runtime.Serialization.DataMember]
        internal TrackableCollection<ProductionTestHeader> ProductionTestHeaders
        {
            get
            {
                if (_productionTestHeaders == null)
                {
                    _productionTestHeaders = new TrackableCollection<ProductionTestHeader>();
                    foreach (GARRALINPoco.Interfaces.IKingdomPocoEntity poco in PocoInstanceBoreholeEventTestType.ProductionTestHeaders)
                        _productionTestHeaders.Add(poco.GetOrCreateEntity<ProductionTestHeader>());


                    _productionTestHeaders.CollectionChanged += FixupProductionTestHeaders;
                }
                return _productionTestHeaders;
            }
        }

        [System.Runtime.Serialization.DataMember]
        internal TrackableCollection<FormationTestHeader> FormationTestHeaders
        {
            get
            {
                if (_formationTestHeaders == null)
                {
                    _formationTestHeaders = new TrackableCollection<FormationTestHeader>();
                    foreach (GARRALINPoco.Interfaces.IKingdomPocoEntity poco in PocoInstanceBoreholeEventTestType.FormationTestHeaders)
                        _formationTestHeaders.Add(poco.GetOrCreateEntity<FormationTestHeader>());


                    _formationTestHeaders.CollectionChanged += FixupFormationTestHeaders;
                }
                return _formationTestHeaders;
            }
        }

        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> callemexEntities = new List<ICallemexEntity>();
                callemexEntities.AddRange(base.AllNavigationEntities);
                if(!ProductionTestHeaders.IsNullOrEmpty())
                {
                    callemexEntities.AddRange(ProductionTestHeaders);
                }
                if(!FormationTestHeaders.IsNullOrEmpty())
                {
                    callemexEntities.AddRange(FormationTestHeaders);
                }

                return callemexEntities;
            }
        }
        #endregion

        #region POCO Parent and Name

        /// <summary>
        /// MarkSelfAndAllChildInvalid used by CT, Marks all its child invalid, Its a helper method for EF Complex Type.
        /// </summary>
        /// <param name="patentEntity">Owner (not parent) of this complex type.</param>
        /// <param name="errorHandler">Action which is trigered if patentEntity is not valid.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, System.Action<CallemexEntity, System.Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = string.Format(
                   System.Globalization.CultureInfo.CurrentCulture,
                   Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name
                );
                errorHandler.Invoke(this, new System.Data.ConstraintException(message));
            }
        }
        /// <summary>
        /// ClearNavigationProperties, clear all navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
        #endregion

        #region POCO Children

        private void FixupProductionTestHeaders(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (ProductionTestHeader itemAdded in e.NewItems)
                {
                    PocoInstanceBoreholeEventTestType.ProductionTestHeaders.Add(itemAdded.PocoInstance);
                    itemAdded.TestType = this;
                    FixupChangeTrackerForAddedItemOneToMany(itemAdded, "ProductionTestHeaders");
                }
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (ProductionTestHeader itemRemoved in e.OldItems)
                {
                    PocoInstanceBoreholeEventTestType.ProductionTestHeaders.Remove(itemRemoved.PocoInstance);
                    if (ReferenceEquals(itemRemoved.TestType, this))
                    {
                        itemRemoved.TestType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(itemRemoved, "ProductionTestHeaders");
                }
            }
        }

        private void FixupFormationTestHeaders(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (FormationTestHeader itemAdded in e.NewItems)
                {
                    PocoInstanceBoreholeEventTestType.FormationTestHeaders.Add(itemAdded.PocoInstance);
                    itemAdded.TestType = this;
                    FixupChangeTrackerForAddedItemOneToMany(itemAdded, "FormationTestHeaders");
                }
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (FormationTestHeader itemRemoved in e.OldItems)
                {
                    PocoInstanceBoreholeEventTestType.FormationTestHeaders.Remove(itemRemoved.PocoInstance);
                    if (ReferenceEquals(itemRemoved.TestType, this))
                    {
                        itemRemoved.TestType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(itemRemoved, "FormationTestHeaders");
                }
            }
        }

        /// <summary>
        /// SetIdAndUpdateItsAssociationReferenceId,Set Id of entities and update their association reference id with parent entity Id.
        /// </summary>
        /// <param name="id">Id of entity to be set</param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            // Update child
            foreach (ProductionTestHeader child in ProductionTestHeaders)
            {
                child.TestTypeId = id;
            }
            foreach (FormationTestHeader child in FormationTestHeaders)
            {
                child.TestTypeId = id;
            }
        }

        #endregion 

        /// <summary>
        /// UpdateEntitysFromDb implements additional steps for update entity from the database or kingdom proxy.
        /// This function update all entities of from local a local kingdom proxy.
        /// </summary>
        /// <param name="context">Object context for accessing database to get latest kingdom proxies.</param>
        /// <param name="pocoContext">Kingdom context for accessing kingdom proxies from the database.</param>
        /// <param name="entities">Entities to be updated</param>
        /// <param name="currentAuthorId">Current Author Id</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALINPoco.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // If deleted work not required. Or pococontext is not provided
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            // Get ids of updating entities
            List<int> idsToUpdate = entities.Select(e => e.Id).ToList();
            // Selct Entities from database based on ids.
            var pocoEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn( e => e.Id, idsToUpdate);
            // For faster search in dictionary create key(ids), values(entities)
            var pocoEntitiesDictonary = pocoEntities.ToDictionary( e => e.Id );
            var idsInDatabase = pocoEntities.Select(e => e.Id).ToList();

            // Clone/update all entities value from kingdom proxy(POCO) with db only items which are not modified.
            foreach (BoreholeEventTestType entitity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsInDatabase, entitity)) { continue; }   // In order to speed-up continue is used instead of IdExistsInDatabase method.
                var pocoEntity = (GARRALINPoco.BoreholeEventTestType)pocoEntitiesDictonary[entitity.Id];
                // Need to stop tracking (whether entity is being track or not, add or remove parameters will not have under trackers)
                entitity.StopTracking();
                entitity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                // Update Modified Entity Properties using clone.
                entitity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                // remove All navigation change properties, so that if any further property updated than this item goes in modified entity item
                entitity.RemoveModifiedNavigationPropertyFromModifiedList();
                //Start tracking
                entitity.StartTracking();
            }
        }
            
    }
}

using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace Callemex.Entities
{
	[KnownType(typeof(ProductionCumulativeCustomized))]
	[KnownType(typeof(ProductionCumulativeTotal))]
	[TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
	[DataContract(IsReference=true)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class ProductionCumulativeActivityType : SharedNameBase
    {

		#region collection properties
		[DataMember]
		internal TrackableCollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds
		{
			get
			{
				if (_productionCumulativeCustomizeds == null)
				{
					_productionCumulativeCustomizeds = new TrackableCollection<ProductionCumulativeCustomized>();
					foreach (var item in this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeCustomizeds)
					{
					     _productionCumulativeCustomizeds.Add(item.GetOrCreateEntity<ProductionCumulativeCustomized>());
					}
					_productionCumulativeCustomizeds.CollectionChanged += FixupProductionCumulativeCustomizeds;
				}
				return _productionCumulativeCustomizeds;
			}
		}
		private TrackableCollection<ProductionCumulativeCustomized> _productionCumulativeCustomizeds;
		[DataMember]
		internal TrackableCollection<ProductionCumulativeTotal> ProductionCumulativeTotals
		{
			get
			{
				if (_productionCumulativeTotals == null)
				{
					_productionCumulativeTotals = new TrackableCollection<ProductionCumulativeTotal>();
					foreach (var item in this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeTotals)
					{
					     _productionCumulativeTotals.Add(item.GetOrCreateEntity<ProductionCumulativeTotal>());
					}
					_productionCumulativeTotals.CollectionChanged += FixupProductionCumulativeTotals;
				}
				return _productionCumulativeTotals;
			}
		}
		private TrackableCollection<ProductionCumulativeTotal> _productionCumulativeTotals;

		#endregion
		#region Entity SetName
		
        public override String EntitySetName
        {
            get
            {
                return "SharedNameBaseSet";
            }
        }
        #endregion

		// Expose all children entities
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> relatedEntities = new List<ICallemexEntity>();
				relatedEntities.AddRange(base.AllNavigationEntities);
				if (!ProductionCumulativeCustomizeds.IsNullOrEmpty())
					{
						relatedEntities.AddRange(ProductionCumulativeCustomizeds);
				}
				if (!ProductionCumulativeTotals.IsNullOrEmpty())
					{
						relatedEntities.AddRange(ProductionCumulativeTotals);
				}

                return relatedEntities;
            }
        }


/// <summary>
            /// Mark itself and all its navigation properties invalid if its parent is not valid
            /// </summary>
            /// <param name="patentEntity">parent entity</param>
            /// <param name="errorHandler">error handler</param>
            internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
            {
                // mark itself and all its navigation properties invalid
                foreach (var item in this.ProductionCumulativeCustomizeds)
                {
                    item.MarkSelfAndAllChildInvalid(this, errorHandler);
                }
                foreach (var item in this.ProductionCumulativeTotals)
                {
                    item.MarkSelfAndAllChildInvalid(this, errorHandler);
                }
                if (IsEntityValid)
                {
                    var errorMessage = String.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                    errorHandler(this, new ConstraintException(errorMessage)); // build in error
                }
            }

// Doc: clear navigation properties
            protected override void ClearNavigationProperties()
            {
                base.ClearNavigationProperties();
            }
		private void FixupProductionCumulativeCustomizeds(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    if (e.NewItems != null)
		     {
		         foreach (ProductionCumulativeCustomized item in e.NewItems)
		         {
		             // add child to Poco instance
		             this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeCustomizeds.Add(item.PocoInstance);
					 item.ProductionCumulativeActivityType = this;
		            this.FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeCustomizeds");
		        }
		    }
		    
		    if (e.OldItems != null)
		    {
		        foreach (ProductionCumulativeCustomized item in e.OldItems)
		        {
		            // remove child in Poco instance
		            this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeCustomizeds.Remove(item.PocoInstance);
		            if (ReferenceEquals(item.ProductionCumulativeActivityType, this))
		            {
		                item.ProductionCumulativeActivityType = null;
		            }
					this.FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeCustomizeds");
		        }
		    }
		} 
		private void FixupProductionCumulativeTotals(object sender, NotifyCollectionChangedEventArgs e)
		{
		    if (IsDeserializing)
		    {
		        return;
		    }
		    if (e.NewItems != null)
		     {
		         foreach (ProductionCumulativeTotal item in e.NewItems)
		         {
		             // add child to Poco instance
		             this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeTotals.Add(item.PocoInstance);
					 item.ProductionCumulativeActivityType = this;
		            this.FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeTotals");
		        }
		    }
		    
		    if (e.OldItems != null)
		    {
		        foreach (ProductionCumulativeTotal item in e.OldItems)
		        {
		            // remove child in Poco instance
		            this.PocoInstanceProductionCumulativeActivityType.ProductionCumulativeTotals.Remove(item.PocoInstance);
		            if (ReferenceEquals(item.ProductionCumulativeActivityType, this))
		            {
		                item.ProductionCumulativeActivityType = null;
		            }
					this.FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeTotals");
		        }
		    }
		} 
		/// <summary>
        /// Update the entity's id and the fk reference if it is a new entity
        /// Also update the id of the new child entities
        /// There are no onetoone relationship so we don't need to update it's fk id here  
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
			base.SetIdAndUpdateItsAssociationReferenceId(id);
			 foreach (var item in this.ProductionCumulativeCustomizeds)
			 {
                item.ProductionCumulativeActivityTypeId = id;
			 }
			 foreach (var item in this.ProductionCumulativeTotals)
			 {
                item.ProductionCumulativeActivityTypeId = id;
			 }
		}
		#region Helpers
        internal GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType PocoInstanceProductionCumulativeActivityType
        {
            get
            {
                return PocoInstance as GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType;
            }
        }
        #endregion

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }


        #region Unshared Propertiesv
		
        #endregion


		#region Class Helper Methods


        #endregion

        #region ADO.NET   Support
        #endregion

		#region Initialization Methods
		#region Custom Initialization
		internal override void CustomInitialization()
        {
			//ProductionCumulativeActivityType.NameSpaceName must be set before the PocoInstanceId can be set (and id should be zero)
		    if (PocoInstance.Id <= 0)
		    {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
		    }
        }
        internal static string _NameSpaceCondition = "IID_IProdVolCum";
		#endregion

        #endregion

		#region Queryable
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<ProductionCumulativeActivityType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<ProductionCumulativeActivityType>,
			            	     originalExpression as Expression<Func<ProductionCumulativeActivityType, TResult>>, currentAuthorId);
		}
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<ProductionCumulativeActivityType, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<ProductionCumulativeActivityType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionCumulativeActivityType>,
			            	     originalExpression, currentAuthorId);
		}
		#endregion

		#region Constructors
		private void InitializeNewEntity()
		{
		    PocoInstance = new GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType();
		    BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);		
		}
        public ProductionCumulativeActivityType()
        {
		    InitializeNewEntity();

        }
		internal ProductionCumulativeActivityType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
		{
		    PocoInstance = poco as GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType;
		    BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);		
		}

        /// <summary>
        ///  Contructor with CRUD option
        /// </summary>
        /// <param name="option">The DataEntityCRUD option and User name</param>
		public ProductionCumulativeActivityType(CRUDOption option)
        {
			InitializeNewEntity();
			EntityCRUDOption = option;
		}

		#endregion

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities,
            int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            // get a list of the Ids of all the entities
            var listOfEntityId = entities.Select(e => e.Id).ToList();

            // get the set of corresponding POCOs with no change tracking
            var pocoEntitySet = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, listOfEntityId);

            // convert to dictionary per Id so that we can quickly load the values
            var pocoEntitySetDictionary = pocoEntitySet.ToDictionary(e => e.Id, e => e);

            // also get the the list of all the ids for those which exist in the database
            var idExistsInDatabaseList = System.Linq.Queryable.Select(pocoEntitySet, e => e.Id).ToList();
            
            foreach (ProductionCumulativeActivityType entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idExistsInDatabaseList, entity))
                {
                    continue;
                }
                // load unmodified property values from the Db Poco instance
                var updatedPocoInstance = (GARRALIN.Kingdom.POCO.ProductionCumulativeActivityType)pocoEntitySetDictionary[entity.Id];
                // Load the updated Poco without loading the POCO id and the modified properties
                entity.StopTracking();
                {
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad; // turn on the BulkActionFlags flag to not auto cascade update child entities
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(updatedPocoInstance);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                }
                entity.StartTracking();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Xml.Serialization;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using System.CodeDom.Compiler;
using System.Web.Script.Serialization;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestInitialPotentialPerforation))]
    [KnownType(typeof(TestProductionPerforation))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class PerforationStatus : SharedNameBase
    {
        #region easy initialization
        internal override void CustomInitialization()
        {
            if ( PocoInstance.Id <= 0 )
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }
        
        internal GARRALIN.Kingdom.POCO.PerforationStatus PocoInstancePerforationStatus
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.PerforationStatus; }
        }

        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PerforationStatus, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as Callemex.IKingdomQueryable<PerforationStatus>, originalExpression as  System.Linq.Expressions.Expression<Func<PerforationStatus, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PerforationStatus, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as Callemex.IKingdomQueryable<PerforationStatus>, null, currentAuthorId);
        }

        private void InitializeNewEntity() 
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.PerforationStatus();
            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        public PerforationStatus() 
        {
            InitializeNewEntity();
        }

         internal PerforationStatus(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            this.PocoInstance = poco as GARRALIN.Kingdom.POCO.PerforationStatus;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        public PerforationStatus(CRUDOption option) 
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        
        
        #endregion
        
        #region ICallemexEntity implementation
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity  ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        
        #endregion

        #region Property

        private TrackableCollection<TestInitialPotentialPerforation> _testInitialPotentialPerforations;
        private TrackableCollection<TestProductionPerforation> _testProductionPerforations;

        [DataMember]
        public TrackableCollection<TestInitialPotentialPerforation> TestInitialPotentialPerforations
        {
            get
            {
                if (_testInitialPotentialPerforations == null)
                {
                    _testInitialPotentialPerforations = new TrackableCollection<TestInitialPotentialPerforation>();
                    foreach(var childEntity in PocoInstancePerforationStatus.TestInitialPotentialPerforations)
                    {
                        _testInitialPotentialPerforations.Add(childEntity.GetOrCreateEntity<TestInitialPotentialPerforation>());
                    }
                    _testInitialPotentialPerforations.CollectionChanged += FixupTestInitialPotentialPerforations;
                }
                return _testInitialPotentialPerforations;
            }
        }

        [DataMember]
        public TrackableCollection<TestProductionPerforation> TestProductionPerforations
        {
            get
            {
                if (_testProductionPerforations == null)
                {
                    _testProductionPerforations = new TrackableCollection<TestProductionPerforation>();
                    foreach(var childEntity in PocoInstancePerforationStatus.TestProductionPerforations)
                    {
                        _testProductionPerforations.Add(childEntity.GetOrCreateEntity<TestProductionPerforation>());
                    }
                    _testProductionPerforations.CollectionChanged += FixupTestProductionPerforations;
                }
                return _testProductionPerforations;
            }
        }

        #endregion

        #region Abstract Methods implementation
        
        /// <summary>
        /// The name of the EntitySet that contains the specific CallemexEntityObject
        /// </summary>
        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }


        /// <summary>
        /// AllNavigationEntities
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> relatedEnities = new List<ICallemexEntity>();
                relatedEnities.AddRange(base.AllNavigationEntities);
                if ( !TestInitialPotentialPerforations.IsNullOrEmpty() ) relatedEnities.AddRange(TestInitialPotentialPerforations);
                if ( !TestProductionPerforations.IsNullOrEmpty() ) relatedEnities.AddRange(TestProductionPerforations);
                return relatedEnities;
            }
        }


        // pointer Parent
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,Exception> errorHandler)
        {
            // mark self
            if (IsEntityValid) // only need to mark if not already invalid to avoid infinite recursion
            {
                string errorMsg = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMsg));
            }
        }

        /// <summary>
        /// Clear the value of all the navigation properties while indicating that this entity is in a read only state
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
        #endregion

        #region Methods

        #region Fixup Methods
        private void FixupTestInitialPotentialPerforations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestInitialPotentialPerforation item in e.NewItems)
                {
                    PocoInstancePerforationStatus.TestInitialPotentialPerforations.Add(item.PocoInstance);
                
                    item.PerforationStatus = this;
                
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestInitialPotentialPerforations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestInitialPotentialPerforation item in e.OldItems)
                {
                    PocoInstancePerforationStatus.TestInitialPotentialPerforations.Remove(item.PocoInstance);
                
                    if (ReferenceEquals(item.PerforationStatus, this))
                    {
                        item.PerforationStatus = null;
                    }
                
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestInitialPotentialPerforations");
                }
            }
        }
        private void FixupTestProductionPerforations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TestProductionPerforation item in e.NewItems)
                {
                    PocoInstancePerforationStatus.TestProductionPerforations.Add(item.PocoInstance);
                
                    item.PerforationStatus = this;
                
                    FixupChangeTrackerForAddedItemOneToMany(item, "TestProductionPerforations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (TestProductionPerforation item in e.OldItems)
                {
                    PocoInstancePerforationStatus.TestProductionPerforations.Remove(item.PocoInstance);
                
                    if (ReferenceEquals(item.PerforationStatus, this))
                    {
                        item.PerforationStatus = null;
                    }
                
                    FixupChangeTrackerForRemovedItemOneToMany(item, "TestProductionPerforations");
                }
            }
        }
        #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach(var childEntity in TestInitialPotentialPerforations.ToList())
            {
                childEntity.PerforationStatusId = id <= 0 ? (int?)null : id;
            }

            foreach(var childEntity in TestProductionPerforations.ToList())
            {
                childEntity.PerforationStatusId = id <= 0 ? (int?)null : id;
            }

        }

        /// <summary>
        /// Refresh all the entities</summary>
        /// <param name="context">The object context wrapper</param>
        /// <param name="pocoContext">The POCO context.</param>
        /// <param name="entities">The entities to refresh</param>
        /// <param name="currentAuthorId">The current author id</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;
            var ids = entities.Select(e => e.Id).ToList();
            var existingEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
        
            var idToEntityDictionary = existingEntities.ToDictionary(e => e.Id);
            var existingIds = existingEntities.Select(e => e.Id).ToList();
        
        
            foreach (PerforationStatus entity in entities)
            {
                if (IdDoesNotExistsInDatabase(existingIds, entity)) continue;

                var source = (GARRALIN.Kingdom.POCO.PerforationStatus)idToEntityDictionary[entity.Id];
                
                entity.StopTracking();

                entity.BulkActions |= BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(source);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();                    
            }
        }
        #endregion

        internal static string _NameSpaceCondition = "PerfStatus";
    }
}

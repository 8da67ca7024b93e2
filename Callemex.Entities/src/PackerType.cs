namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.IO;
    using Callemex.Data.Objects;
    
    [DataContract(IsReference = true)]
    [KnownType(typeof(CompletionPacker))]

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class PackerType : Callemex.Entities.SharedNameBase
    {    
        #region Custom Source
    
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                // set default
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }  

        }
    
        #endregion

        #region Custom Source
    
        internal GARRALIN.Kingdom.POCO.PackerType PocoInstancePackerType
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.PackerType; }
        }
    
        #endregion

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PackerType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<PackerType>, originalExpression as Expression<Func<PackerType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<PackerType, TEntity>> expression = null;
            return new SelectedKingdomQueryable<PackerType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<PackerType>, expression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PackerType();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public PackerType()
        {
            InitializeNewEntity();
        }

        internal PackerType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.PackerType;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public PackerType(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity => PocoInstance;

        #region Navigation Properties
    
        [DataMember]
        internal TrackableCollection<CompletionPacker> CompletionPackers
        {
            get
            {
                if (_completionPackers == null)
                {
                    _completionPackers = new TrackableCollection<CompletionPacker>();
                    foreach (var it1 in PocoInstancePackerType.CompletionPackers)
                    {
                        _completionPackers.Add(it1.GetOrCreateEntity<CompletionPacker>());
                    }

                    _completionPackers.CollectionChanged += FixupCompletionPackers;
                }
                return _completionPackers;
            }
        }

        private TrackableCollection<CompletionPacker> _completionPackers;

        #endregion

    
        public override string EntitySetName { get { return "SharedNameBaseSet"; } }
    
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get 
            {
                List<ICallemexEntity> all = new List<ICallemexEntity>();
    
                all.AddRange(base.AllNavigationEntities);
                if(!CompletionPackers.IsNullOrEmpty())
                {
                    all.AddRange(CompletionPackers);
                }
    
                return all;
            }
        }
    
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string errorMessage = string.Format(
                    CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
    
                errorHandler(this,
                             new ConstraintException(errorMessage));
            }
        }
    
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
    
        private void FixupCompletionPackers(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                // no fixups needed during deserialization.
                return;
            }
    
            if (e.NewItems != null)
            {
                foreach (CompletionPacker addedItem in e.NewItems)
                {
                    PocoInstancePackerType.CompletionPackers.Add(addedItem.PocoInstance);
                    addedItem.PackerType = this;
                    FixupChangeTrackerForAddedItemOneToMany(addedItem, "CompletionPackers");
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (CompletionPacker removedItem in e.OldItems)
                {
                    PocoInstancePackerType.CompletionPackers.Remove(removedItem.PocoInstance);
                    if (ReferenceEquals(removedItem.PackerType, this))
                    {
                        removedItem.PackerType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(removedItem, "CompletionPackers");
                }
            }
        }
    
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in CompletionPackers.ToList())
            {
                item.PackerId = id <= 0 ? (int? )null : id;
            }
        }
    
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
    
            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.SharedNameBase> pocoEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.SharedNameBase> pocoDictionary = pocoEntities.ToDictionary(e =>e.Id);
            List<int> databasePocoIds = pocoEntities.Select(e => e.Id).ToList();
    
            foreach (PackerType callemexPackerType in entities)
            {
                if (!IdDoesNotExistsInDatabase(databasePocoIds, callemexPackerType))
                {
                    GARRALIN.Kingdom.POCO.PackerType refreshingData = (GARRALIN.Kingdom.POCO.PackerType)(pocoDictionary[callemexPackerType.Id]);
    
                    callemexPackerType.StopTracking();
                    callemexPackerType.BulkActions = callemexPackerType.BulkActions | BulkActionFlags.BulkLoad;
                    callemexPackerType.BulkLoadCloneNotModifiedPropertyValuesWithoutId(refreshingData);
                    callemexPackerType.RemoveModifiedNavigationPropertyFromModifiedList();
                    callemexPackerType.StartTracking();
                }
            }
        }
    
        #region Custom Source
    
        internal static string _NameSpaceCondition = "Packer";
    
        #endregion
    }
}

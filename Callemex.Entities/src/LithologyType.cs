using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Collections.Specialized;
using GARRALIN.Kingdom.POCO.Interfaces;
using Poco = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(CoreSampleDescription))]
    [KnownType(typeof(CoreDescription))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class LithologyType : SharedNameBase
    {
        internal static string _NameSpaceCondition = "LithologyType";

        private TrackableCollection<CoreSampleDescription> _coreSampleDescriptions;
        private TrackableCollection<CoreDescription> _coreDescriptions;

        internal Poco.LithologyType PocoInstanceLithologyType => PocoInstance as Poco.LithologyType;

        /// <summary>
        /// Overridden to ensure subclass special behaviours are carried out when loading from a database.
        /// </summary>
        internal override void CustomInitialization()
        {
            if (((Poco.KingdomPocoEntityBase)PocoInstance).Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        /// <inheritdoc />
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LithologyType, Poco.SharedNameBase, TResult>(
                kingdomQueryable as IKingdomQueryable<LithologyType>,
                originalExpression as Expression<Func<LithologyType, TResult>>,
                currentAuthorId);
        }

        /// <inheritdoc />
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<LithologyType, TEntity>> expression = null;
            return new SelectedKingdomQueryable<LithologyType, Poco.SharedNameBase, TEntity>(
                kingdomQueryable as IKingdomQueryable<LithologyType>,
                expression,
                currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new Poco.LithologyType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public LithologyType()
        {
            InitializeNewEntity();
        }

        internal LithologyType(Poco.SharedNameBase poco)
        {
            PocoInstance = poco as Poco.LithologyType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public LithologyType(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity => PocoInstance;

        [DataMember]
        internal TrackableCollection<CoreSampleDescription> CoreSampleDescriptions
        {
            get
            {
                if (_coreSampleDescriptions == null)
                {
                    _coreSampleDescriptions = new TrackableCollection<CoreSampleDescription>();
                    foreach (IKingdomPocoEntity poco in PocoInstanceLithologyType.CoreSampleDescriptions)
                    {
                        _coreSampleDescriptions.Add(ExtensionMethods.GetOrCreateEntity<CoreSampleDescription>(poco));
                    }
                    _coreSampleDescriptions.CollectionChanged += FixupCoreSampleDescriptions;
                }
                return _coreSampleDescriptions;
            }
        }

        [DataMember]
        internal TrackableCollection<CoreDescription> CoreDescriptions
        {
            get
            {
                if (_coreDescriptions == null)
                {
                    _coreDescriptions = new TrackableCollection<CoreDescription>();
                    foreach (IKingdomPocoEntity poco in PocoInstanceLithologyType.CoreDescriptions)
                    {
                        _coreDescriptions.Add(ExtensionMethods.GetOrCreateEntity<CoreDescription>(poco));
                    }
                    _coreDescriptions.CollectionChanged += FixupCoreDescriptions;
                }
                return _coreDescriptions;
            }
        }

        /// <inheritdoc />
        public override string EntitySetName => "SharedNameBaseSet";

        /// <inheritdoc />
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                entities.AddRange(base.AllNavigationEntities);
                if (!ExtensionMethods.IsNullOrEmpty<CoreSampleDescription>(CoreSampleDescriptions))
                {
                    entities.AddRange(CoreSampleDescriptions);
                }
                if (!ExtensionMethods.IsNullOrEmpty<CoreDescription>(CoreDescriptions))
                {
                    entities.AddRange(CoreDescriptions);
                }
                return entities;
            }
        }

        /// <inheritdoc />
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string example = string.Format(CultureInfo.CurrentCulture,
                    Resources.InvalidParent,
                    patentEntity.GetType().Name,
                    GetType().Name);
                errorHandler(this, new ConstraintException(example));
            }
        }

        /// <inheritdoc />
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }

        private void FixupCoreSampleDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreSampleDescription item in e.NewItems)
                {
                    PocoInstanceLithologyType.CoreSampleDescriptions.Add(item.PocoInstance);
                    item.LithologyType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreSampleDescription item in e.OldItems)
                {
                    PocoInstanceLithologyType.CoreSampleDescriptions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.LithologyType, this))
                    {
                        item.LithologyType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreSampleDescriptions");
                }
            }
        }

        private void FixupCoreDescriptions(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreDescription item in e.NewItems)
                {
                    PocoInstanceLithologyType.CoreDescriptions.Add(item.PocoInstance);
                    item.LithologyType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreDescriptions");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreDescription item in e.OldItems)
                {
                    PocoInstanceLithologyType.CoreDescriptions.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.LithologyType, this))
                    {
                        item.LithologyType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreDescriptions");
                }
            }
        }

        /// <inheritdoc />
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in CoreSampleDescriptions.ToList())
            {
                item.LithologyTypeId = id <= 0 ? (int?)null : id;
            }
            foreach (var item in CoreDescriptions.ToList())
            {
                item.LithologyTypeId = id <= 0 ? (int?)null : id;
            }
        }

        /// <inheritdoc />
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, Poco.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<Poco.SharedNameBase> entitysInDatabase = ExtensionMethods.WhereIn(pocoContext.SharedNameBaseSet.AsNoTracking(), e => e.Id, ids);
            Dictionary<int, Poco.SharedNameBase> entitysInDatabaseKeyValues = entitysInDatabase.ToDictionary(e => e.Id);
            var entityIds = entitysInDatabase.Select(e => e.Id).ToList();
            foreach (LithologyType entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(entityIds, entity))
                {
                    Poco.LithologyType lastValueEntityInDatabase = (Poco.LithologyType)entitysInDatabaseKeyValues[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entity, lastValueEntityInDatabase);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
    }
}

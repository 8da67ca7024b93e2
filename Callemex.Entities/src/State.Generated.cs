using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Runtime.Serialization;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Data;
using Callemex.Entities;
using System.Data.Entity.Infrastructure;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.CodeDom.Compiler;
using GARRALIN.Kingdom.POCO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(Well))]
    [KnownType(typeof(WellNEandOhio))]
    [KnownType(typeof(BoreholeNEandOhio))]
    [KnownType(typeof(TWellNEandOhio))]
    [TableGuid("{BC963003-7DFA-41CC-A744-1879DAC72028}")]
    [ObjectGuid("{BC963003-7DFA-41CC-A744-1879DAC72028}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class State : CallemexEntity, IEntityWithAuditUserInfo, IName
    {
        #region instance of POCO

        internal GARRALIN.Kingdom.POCO.State PocoInstance;

        #endregion

        #region kingdomQueryable

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<State, GARRALIN.Kingdom.POCO.State, TResult>(kingdomQueryable as IKingdomQueryable<State>, originalExpression as Expression<Func<State, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, Int32 currentAuthorId)
        {
            return new SelectedKingdomQueryable<State, GARRALIN.Kingdom.POCO.State, TEntity>(kingdomQueryable as IKingdomQueryable<State>, null, currentAuthorId);
        }

        #endregion

        #region New/Load Factories

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.State();

            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public State()
        {
            InitializeNewEntity();
        }

        internal State(GARRALIN.Kingdom.POCO.State poco)
        {
            PocoInstance = poco;

            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// This constructor does not make a fetch to read the values from the DB for the attributes with CRUD option as None
        /// even if the attributes are part of NaturalKey and IsRequired as true
        /// </summary>
        public State(CRUDOption option)
        {
            InitializeNewEntity();

            this.EntityCRUDOption = option;
        }

        #endregion

        #region ICallemexPocoEntity

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return this.PocoInstance; } }

        #endregion

        #region Primitive attributes

        [DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Name, PocoInstance.Name);
            }
            set
            {
                _dbCompositeKeysString = null;

                ValidateStringProperty(
                    PropertyName.Name,
                    this.Name,
                    value,
                    this.PocoInstance.Name,
                    allowNullOrWhiteSpace: true,
                    maxLength: 255,
                    isSharedOrAuthoredName: false,
                    setPocoValue: newValue => PocoInstance.Name = newValue,
                    onChanging: newValue => { },
                    onChanged: () => { });
            }
        }

        [DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    PropertyName.CreateById,
                    this.CreateById,
                    value,
                    PocoInstance.CreateById,
                    setPocoValue: newValue => PocoInstance.CreateById = newValue,
                    onChanging: newValue => { },
                    onChanged: () => { });
            }
        }

        [DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.CreateDate,
                    this.CreateDate,
                    value,
                    PocoInstance.CreateDate,
                    setPocoValue: newValue => PocoInstance.CreateDate = newValue,
                    onChanging: newValue => { },
                    onChanged: () => { });
            }
        }

        [DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    PropertyName.LastModifyById,
                    this.LastModifyById,
                    value,
                    PocoInstance.LastModifyById,
                    setPocoValue: newValue => PocoInstance.LastModifyById = newValue,
                    onChanging: newValue => { },
                    onChanged: () => { });
            }
        }

        [DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.LastModifyDate,
                    this.LastModifyDate,
                    value,
                    PocoInstance.LastModifyDate,
                    setPocoValue: newValue => PocoInstance.LastModifyDate = newValue,
                    onChanging: newValue => { },
                    onChanged: () => { });
            }
        }

        #endregion

        #region Navigation properties

        [DataMember]
        internal TrackableCollection<Well> Wells
        {
            get
            {
                if (_wells == null)
                {
                    _wells = new TrackableCollection<Well>();

                    foreach (var item in PocoInstance.Wells)
                    {
                        _wells.Add(item.GetOrCreateEntity<Well>());
                    }

                    _wells.CollectionChanged += FixupWells;
                }

                return _wells;
            }
        }
        private TrackableCollection<Well> _wells;

        [DataMember]
        internal TrackableCollection<WellNEandOhio> WellNEandOhios
        {
            get
            {
                if (_wellNEandOhios == null)
                {
                    _wellNEandOhios = new TrackableCollection<WellNEandOhio>();

                    foreach (var item in PocoInstance.WellNEandOhios)
                    {
                        _wellNEandOhios.Add(item.GetOrCreateEntity<WellNEandOhio>());
                    }

                    _wellNEandOhios.CollectionChanged += FixupWellNEandOhios;
                }

                return _wellNEandOhios;
            }
        }
        private TrackableCollection<WellNEandOhio> _wellNEandOhios;

        [DataMember]
        internal TrackableCollection<BoreholeNEandOhio> BoreholeNEandOhios
        {
            get
            {
                if (_boreholeNEandOhios == null)
                {
                    _boreholeNEandOhios = new TrackableCollection<BoreholeNEandOhio>();

                    foreach (var item in PocoInstance.BoreholeNEandOhios)
                    {
                        _boreholeNEandOhios.Add(item.GetOrCreateEntity<BoreholeNEandOhio>());
                    }

                    _boreholeNEandOhios.CollectionChanged += FixupBoreholeNEandOhios;
                }

                return _boreholeNEandOhios;
            }
        }
        private TrackableCollection<BoreholeNEandOhio> _boreholeNEandOhios;

        [DataMember]
        internal TrackableCollection<TWellNEandOhio> TWellNEandOhios
        {
            get
            {
                if (_tWellNEandOhios == null)
                {
                    _tWellNEandOhios = new TrackableCollection<TWellNEandOhio>();

                    foreach (var item in PocoInstance.TWellNEandOhios)
                    {
                        _tWellNEandOhios.Add(item.GetOrCreateEntity<TWellNEandOhio>());
                    }

                    _tWellNEandOhios.CollectionChanged += FixupTWellNEandOhios;
                }

                return _tWellNEandOhios;
            }
        }
        private TrackableCollection<TWellNEandOhio> _tWellNEandOhios;

        #endregion

        #region Entity Specific

        public override string EntitySetName { get { return "StateSet"; } }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();

                if (!Wells.IsNullOrEmpty())
                {
                    list.AddRange(Wells);
                }
                if (!WellNEandOhios.IsNullOrEmpty())
                {
                    list.AddRange(WellNEandOhios);
                }
                if (!BoreholeNEandOhios.IsNullOrEmpty())
                {
                    list.AddRange(BoreholeNEandOhios);
                }
                if (!TWellNEandOhios.IsNullOrEmpty())
                {
                    list.AddRange(TWellNEandOhios);
                }
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid) // No use in continuing if this entity is already invalid and any Error Hander MUST set the EntityStatus to Invalid to prevent infinite loop
            {
                var message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler.Invoke(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }
        /// <summary>
        /// Fixup entities added either explicitly by adding to a navigation or by setting FK just now.
        /// </summary>
        private void FixupWells(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Well item in e.NewItems)
                {
                    this.PocoInstance.Wells.Add(item.PocoInstance);
                    item.State = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, PropertyName.Wells);
                }
            }

            if (e.OldItems != null)
            {
                foreach (Well item in e.OldItems)
                {
                    this.PocoInstance.Wells.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.State, this))
                    {
                        item.State = null; // As these do not belong to the object context remove (not delete) them
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, PropertyName.Wells);
                }
            }
        }
        /// <summary>
        /// Fixup entities added either explicitly by adding to a navigation or by setting FK just now.
        /// </summary>
        private void FixupWellNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (WellNEandOhio item in e.NewItems)
                {
                    this.PocoInstance.WellNEandOhios.Add(item.PocoInstance);
                    item.State = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, PropertyName.WellNEandOhios);
                }
            }

            if (e.OldItems != null)
            {
                foreach (WellNEandOhio item in e.OldItems)
                {
                    this.PocoInstance.WellNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.State, this))
                    {
                        item.State = null; // As these do not belong to the object context remove (not delete) them
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, PropertyName.WellNEandOhios);
                }
            }
        }
        /// <summary>
        /// Fixup entities added either explicitly by adding to a navigation or by setting FK just now.
        /// </summary>
        private void FixupBoreholeNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (BoreholeNEandOhio item in e.NewItems)
                {
                    this.PocoInstance.BoreholeNEandOhios.Add(item.PocoInstance);
                    item.State = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, PropertyName.BoreholeNEandOhios);
                }
            }

            if (e.OldItems != null)
            {
                foreach (BoreholeNEandOhio item in e.OldItems)
                {
                    this.PocoInstance.BoreholeNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.State, this))
                    {
                        item.State = null; // As these do not belong to the object context remove (not delete) them
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, PropertyName.BoreholeNEandOhios);
                }
            }
        }
        /// <summary>
        /// Fixup entities added either explicitly by adding to a navigation or by setting FK just now.
        /// </summary>
        private void FixupTWellNEandOhios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (TWellNEandOhio item in e.NewItems)
                {
                    this.PocoInstance.TWellNEandOhios.Add(item.PocoInstance);
                    item.State = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, PropertyName.TWellNEandOhios);
                }
            }

            if (e.OldItems != null)
            {
                foreach (TWellNEandOhio item in e.OldItems)
                {
                    this.PocoInstance.TWellNEandOhios.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.State, this))
                    {
                        item.State = null; // As these do not belong to the object context remove (not delete) them
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, PropertyName.TWellNEandOhios);
                }
            }
        }

        internal override Boolean IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => State.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override Boolean IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("State.Name", this.Name))
            {
                return false;
            }

            return true;
        }

        private static Dictionary<String, Boolean> _IsNaturalKeyAndRequiredPropertyDirectory = new
                                            Dictionary<String, Boolean>()
                                            {
                                                { State.PropertyName.Name, true }
                                            };

        internal override Boolean IsNaturalKeyRequired(String propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override String GetCompositekeysString()
        {
            StringBuilder keyBuilder = new StringBuilder();
            String keySuffix = "";

            keyBuilder.Append(keySuffix);
            if (this.Name.IsNotNull())
            {
                keyBuilder.Append(this.Name.ToString(CultureInfo.InvariantCulture));
            }
            keySuffix = ":";

            return keyBuilder.ToString();
        }

        internal override ReadOnlyCollection<String> CompositeKeys
        {
            get
            {
                ReadOnlyCollection<String> composites = new ReadOnlyCollection<String>(new
                                                        List<String>() {"Name"});

                return composites;
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (Well well in Wells.ToList())
            {
                well.StateId = (id > 0) ? (int?)id : null; // Here for 1-1 we NEED to explicitly call it as Ef Adds and starts tracking well before calling SaveChanges and thus the PK if not set before saving of state may no longer work.
            }
            foreach (WellNEandOhio wellNEandOhio in WellNEandOhios.ToList())
            {
                wellNEandOhio.StateId = (id > 0) ? (int?)id : null; // Here for 1-1 we NEED to explicitly call it as Ef Adds and starts tracking wellNEandOhio before calling SaveChanges and thus the PK if not set before saving of state may no longer work.
            }
            foreach (BoreholeNEandOhio boreholeNEandOhio in BoreholeNEandOhios.ToList())
            {
                boreholeNEandOhio.StateId = (id > 0) ? (int?)id : null; // Here for 1-1 we NEED to explicitly call it as Ef Adds and starts tracking boreholeNEandOhio before calling SaveChanges and thus the PK if not set before saving of state may no longer work.
            }
            foreach (TWellNEandOhio tWellNEandOhio in TWellNEandOhios.ToList())
            {
                tWellNEandOhio.StateId = (id > 0) ? (int?)id : null; // Here for 1-1 we NEED to explicitly call it as Ef Adds and starts tracking tWellNEandOhio before calling SaveChanges and thus the PK if not set before saving of state may no longer work.
            }
        }

        #endregion

        #region Export/Import

        internal override String EntityQueryTableName { get { return "T_RefState"; } }

        internal override String EntityQueryOracleTableName { get { return "T_REFSTATE"; } }

        private static Dictionary<String, String> _dBAttributeColumnPairs = new Dictionary<String, String>()
                                            {
                                                { State.PropertyName.Name, "Name" },
                                                { State.PropertyName.Id, "Id" },
                                                { State.PropertyName.CreateById, "CreateByID" },
                                                { State.PropertyName.CreateDate, "CreateDate" },
                                                { State.PropertyName.LastModifyById, "LastModifyByID" },
                                                { State.PropertyName.LastModifyDate, "LastModifyDate" }
                                            };

        internal override Dictionary<String, String> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as State).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        }

        // Note: See the existing UpdateEntitysFromDb implementations for more information on what this method does and how to add it to entities missing this method.
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, Int32 currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var stateIdList = entities.Select(e => e.Id).ToList();
            var fromDBList = pocoContext.StateSet.AsNoTracking().WhereIn(e => e.Id, stateIdList);

            var fromDBDict = fromDBList.ToDictionary(e => e.Id);
            var idSetInDB = fromDBList.Select(e => e.Id).ToList();

            foreach (State entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idSetInDB, entity)) // So pending new Record must have been deleted by some other user
                {
                    continue; 
                }

                var pocoEntity = fromDBDict[entity.Id];
    
                entity.StopTracking(); //change tracking needed to be off before this call,otherwise pococontext would not be saved

                entity.BulkActions |= BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        internal void ValidateEntity()
        {
            
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(Int32 id)
        {
            LastModifyById = id;
        }

        #endregion

        #region PropertyName

        // This can be used for LINQ expressions refrencing the property. If the property name changes then.. all occurences
        // of its usage are autmatically changed as well.
        // Note: By making it a static class and not in all the classes which use it, it gives the flexibility in changing it
        // as when a new class is generated using EF then we do not need to edit it every time.
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public const string Wells = "Wells";
            public const string WellNEandOhios = "WellNEandOhios";
            public const string BoreholeNEandOhios = "BoreholeNEandOhios";
            public const string TWellNEandOhios = "TWellNEandOhios";

            public static Collection<String> NaturalKeyPropertyNames = new Collection<String>(new List<String>(new[]{ Name }));
        }

        #endregion
    }
}

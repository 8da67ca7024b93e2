namespace Callemex.Entities
{
    #region " Imports "
    using System;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using Callemex.Entities.Files;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization ;
    using System.Collections.Generic;
    using System.Linq;
    using System.Globalization;
    using Callemex;
    using POCO = GARRALIN.Kingdom.POCO;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity;
    using DATA = GARRALIN.Kingdom.POCO;
    using System.Collections.Specialized;
    using CallemexExpression = System.Linq.Expressions;
    #endregion
    
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(ProducingField))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    public class WellOperator : Callemex.Entities.SharedNameBase
    {
        private TrackableCollection<Borehole> _operatorBoreholes;
        private TrackableCollection<Borehole> _originalOperatorBoreholes;
        private TrackableCollection<Borehole> _previousOperatorBoreholes;
        private TrackableCollection<ProducingField> _producingFields;

        #region " Overrides "
        internal override void CustomInitialization()
        {
            if (this.PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        internal POCO.WellOperator PocoInstanceWellOperator
        {
            get { return this.PocoInstance as POCO.WellOperator; }
        }
        #endregion

        #region " Public "
         /// <summary>
        ///  Get an instance having type ISelectedKingdomQueryable.We have two different implementation of this method.
        ///  This method is give the result which contains  Mapper to Map source (TEntity) to destination (TResult) with correct constructor which takes single Poco as a parameter.
        ///  This mapper will by pass the condition which is in constructor.(where author Id can be filter)
        ///  because we were not able to resolve this condition in Lamda expression 
        /// </summary>
        /// <typeparam name="TEntity">Entity Type</typeparam>
        /// <typeparam name="TResult">New Result  Type</typeparam>
        /// <param name="kingdomQueryable">Instance of IKingdomQueryable.(Reference to the object which called this method)</param>
        /// <param name="originalExpression">Origional Expression tree which can be applied to queryable</param> 
        /// <param name="currentAuthorId">Current author Id</param>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, CallemexExpression.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellOperator, POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.WellOperator>, originalExpression as CallemexExpression.Expression<Func<Callemex.Entities.WellOperator, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Get an instance having type ISelectedKingdomQueryable.We have two different implementation of this method.
        ///  This method is give the result which contains  Mapper to Map source (TEntity) to destination (TResult) with correct constructor which takes single Poco as a parameter.
        ///  This mapper contains condition of AuthorId which is provide in contructor.
        /// </summary>
        /// <typeparam name="TEntity">Entity Type</typeparam>
        /// <param name="kingdomQueryable">Instance of IKingdomQueryable.(Reference to the object which called this method)</param>
        /// <param name="currentAuthorId">Current author Id</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            CallemexExpression.Expression<Func<Callemex.Entities.WellOperator, TEntity>> lambdaHelper = null;
            return new SelectedKingdomQueryable<WellOperator, POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<Callemex.Entities.WellOperator>, lambdaHelper, currentAuthorId);
        }

        #endregion

        #region " Constructors "
		/// <summary>
		/// initialize new Entity.
		/// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new DATA.WellOperator();

            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public WellOperator() : base()
        {
			this.InitializeNewEntity();
        }

        internal WellOperator(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            this.PocoInstance = poco as DATA.WellOperator;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public WellOperator(CRUDOption option)
        {
			this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion
        
        #region " Public properties "

        /// <summary>
        /// Getter(Virtual Interface)
        /// </summary>
        internal override POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
        
        [DataMember]
        internal TrackableCollection<Borehole> OperatorBoreholes
        {
            get
            {
                if (this._operatorBoreholes is null)
                {			    
                    this._operatorBoreholes = new TrackableCollection<Borehole>();
                    foreach (var item in PocoInstanceWellOperator.OperatorBoreholes)
                    {
                        this._operatorBoreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }
                    this._operatorBoreholes.CollectionChanged += FixupOperatorBoreholes;
                }

                return this._operatorBoreholes;
            }
        }
        
        [DataMember]
        internal TrackableCollection<Borehole> OriginalOperatorBoreholes
        {
            get
            {
                if (this._originalOperatorBoreholes is null)
                {			    
                    this._originalOperatorBoreholes = new TrackableCollection<Borehole>();
                    foreach (var item in PocoInstanceWellOperator.OriginalOperatorBoreholes)
                    {
                        this._originalOperatorBoreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }
                    this._originalOperatorBoreholes.CollectionChanged += FixupOriginalOperatorBoreholes;
                }

                return this._originalOperatorBoreholes;
            }
        }
        
        [DataMember]
        internal TrackableCollection<Borehole> PreviousOperatorBoreholes
        {
            get
            {
                if (this._previousOperatorBoreholes is null)
                {			    
                    this._previousOperatorBoreholes = new TrackableCollection<Borehole>();
                    foreach (var item in PocoInstanceWellOperator.PreviousOperatorBoreholes)
                    {
                        this._previousOperatorBoreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }
                    this._previousOperatorBoreholes.CollectionChanged += FixupPreviousOperatorBoreholes;
                }

                return this._previousOperatorBoreholes;
            }
        }
        
        [DataMember]
        public TrackableCollection<ProducingField> ProducingFields
        {
            get
            {
                if (this._producingFields is null)
                {			    
                    this._producingFields = new TrackableCollection<ProducingField>();
                    foreach (var item in PocoInstanceWellOperator.ProducingFields)
                    {
                        this._producingFields.Add(item.GetOrCreateEntity<ProducingField>());
                    }
                    this._producingFields.CollectionChanged += FixupProducingFields;
                }

                return this._producingFields;
            }
        }

        #endregion
        
        #region " Public Static Methods "
        #endregion

        #region " Private Methods "
        #endregion
        
        #region " Overrides "
        public override string EntitySetName
        {
            get
            {
                return "SharedNameBaseSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var all = new List<ICallemexEntity>();
                all.AddRange(base.AllNavigationEntities);
                if (!this.OperatorBoreholes.IsNullOrEmpty())
                {
                    all.AddRange(this.OperatorBoreholes);
                }
                if (!this.OriginalOperatorBoreholes.IsNullOrEmpty())
                {
                    all.AddRange(this.OriginalOperatorBoreholes);
                }
                if (!this.PreviousOperatorBoreholes.IsNullOrEmpty())
                {
                    all.AddRange(this.PreviousOperatorBoreholes);
                }
                if (!this.ProducingFields.IsNullOrEmpty())
                {
                    all.AddRange(this.ProducingFields);
                }
                return all;
            }
        }
        
        /// <summary>
        /// Mark self and all child entity as an invalid. In few conditions we have to mark specific enity as an invalid to resolve the dependency. 
        /// This method use in constraind entity manager.
        /// </summary>
        /// <param name="patentEntity"></param>
        /// <param name="errorHandler"></param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var reason = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(reason));
            }
        }
        
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
                        }

        #endregion

        #region " Event handling methods "

        private void FixupOperatorBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    this.PocoInstanceWellOperator.OperatorBoreholes.Add(item.PocoInstance);
                    item.Operator = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "OperatorBoreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    this.PocoInstanceWellOperator.OperatorBoreholes.Remove(item.PocoInstance);
                    
                    if (object.ReferenceEquals(item.Operator,  this))
                    {
                        item.Operator = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "OperatorBoreholes");
                }
            }
        }
        
        private void FixupOriginalOperatorBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    this.PocoInstanceWellOperator.OriginalOperatorBoreholes.Add(item.PocoInstance);
                    item.OriginalOperator = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "OriginalOperatorBoreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    this.PocoInstanceWellOperator.OriginalOperatorBoreholes.Remove(item.PocoInstance);
                    
                    if (object.ReferenceEquals(item.OriginalOperator,  this))
                    {
                        item.OriginalOperator = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "OriginalOperatorBoreholes");
                }
            }
        }
        
        private void FixupPreviousOperatorBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    this.PocoInstanceWellOperator.PreviousOperatorBoreholes.Add(item.PocoInstance);
                    item.PreviousOperator = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "PreviousOperatorBoreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    this.PocoInstanceWellOperator.PreviousOperatorBoreholes.Remove(item.PocoInstance);
                    
                    if (object.ReferenceEquals(item.PreviousOperator,  this))
                    {
                        item.PreviousOperator = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "PreviousOperatorBoreholes");
                }
            }
        }
        
        private void FixupProducingFields(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProducingField item in e.NewItems)
                {
                    this.PocoInstanceWellOperator.ProducingFields.Add(item.PocoInstance);
                    item.OperatorName = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ProducingFields");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ProducingField item in e.OldItems)
                {
                    this.PocoInstanceWellOperator.ProducingFields.Remove(item.PocoInstance);
                    
                    if (object.ReferenceEquals(item.OperatorName,  this))
                    {
                        item.OperatorName = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ProducingFields");
                }
            }
        }

        #endregion
        
        #region " Helper Method "
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            
            foreach (var oneToMany in this.OperatorBoreholes.ToList())
            {
                oneToMany.OperatorId = id <= 0 ? (int?)null : id;
            }
            
            foreach (var oneToMany in this.OriginalOperatorBoreholes.ToList())
            {
                oneToMany.OriginalOperatorId = id <= 0 ? (int?)null : id;
            }
            
            foreach (var oneToMany in this.PreviousOperatorBoreholes.ToList())
            {
                oneToMany.PreviousOperatorId = id <= 0 ? (int?)null : id;
            }
            
            foreach (var oneToMany in this.ProducingFields.ToList())
            {
                oneToMany.OperatorNameId = id <= 0 ? (int?)null : id;
            }
        }
        
        
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var entityPocoIds = entities.Select(e => e.Id).ToList();
            var originalEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, entityPocoIds);
            var sourceEntities = originalEntities.ToDictionary(e => e.Id);
            var pocoEntities = originalEntities.Select(e => e.Id).ToList();
            foreach (WellOperator entity in entities)
            {
                if (this.IdDoesNotExistsInDatabase(pocoEntities, (CallemexEntity)entity))
                {
                    continue;
                }
                var source = (POCO.WellOperator)sourceEntities[entity.Id];
                
                entity.StopTracking();
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(source);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        
        internal static string _NameSpaceCondition = "WellOperator"; 

        #endregion
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Entities.Properties;
    using System.Data.Entity;
    using Callemex.Data.Objects;
    using System.Linq.Expressions;
    using System.Data.Common;
    using System.CodeDom.Compiler;

    ///<summary>
    /// Entity class for TreatmentStatus entities.
    ///</summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(CompletionTreatment))]
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TreatmentStatus : SharedNameBase
    {
        #region Generated Code For Projection

        internal static string _NameSpaceCondition = "TreatmentStatus";

        internal override void CustomInitialization()
        {
            if (this.PocoInstance.Id <= 0)
            {
                this.PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        #endregion // Generated Code For Projection

        #region Generated Code For Query Instance

        ///<summary>
        /// Gets an instance of the entity for query. 
        /// This can be done using the context.Query<T> syntax to create an instance of the 
        /// entity. This will not create any POCO instances upon creation. 
        /// As we iterate through the POCO instances, the observable collection need to update 
        /// itself.
        ///</summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TreatmentStatus, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<TreatmentStatus>, originalExpression as Expression<Func<TreatmentStatus, TResult>>, currentAuthorId);
        }

        ///<summary>
        /// Gets an instance of the entity for query. 
        /// This can be done using the context.Query<T> syntax to create an instance of the 
        /// entity. This will not create any POCO instances upon creation. 
        /// As we iterate through the POCO instances, the observable collection need to update 
        /// itself.
        ///</summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TreatmentStatus, TEntity>> noExpression = null;
            return new SelectedKingdomQueryable<TreatmentStatus, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<TreatmentStatus>, noExpression, currentAuthorId);
        }

        #endregion // Generated Code For Query Instance

        #region Generated Code For Constructors

        /// <summary>
        ///Initialize a new Entity
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TreatmentStatus();
            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="TreatmentStatus"/> class.
        ///</summary>
        public TreatmentStatus() : base()
        {
            this.InitializeNewEntity();
        }
        ///<summary>
        /// Initializes a new instance of the <see cref="TreatmentStatus"/> class.
        ///</summary>
        /// <param name="poco"></param>
         internal TreatmentStatus(GARRALIN.Kingdom.POCO.SharedNameBase poco) : base()
        {
            this.PocoInstance = poco as GARRALIN.Kingdom.POCO.TreatmentStatus;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        ///<summary>
        /// Initializes a new instance of the <see cref="TreatmentStatus"/> class with the specified CRUD option.
        ///</summary>
        public TreatmentStatus(CRUDOption option) : this()
        {
            this.EntityCRUDOption = option;
        }
        #endregion // Generated Code For Constructors

        #region Generated Code For un-mapped properties

        /// <summary>
        /// Gets the poco entity.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }
        #endregion    // Generated Code For un-mapped properties

        #region NavigationProperty
        private Callemex.Data.Objects.TrackableCollection<CompletionTreatment> _completionTreatments;
        #endregion	// NavigationProperty

        #region IEntityWithRelationships

        #region Get Real Instance of TreatmentStatus (poco)
        /// <summary>
        /// Gets the instance of the poco.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TreatmentStatus PocoInstanceTreatmentStatus
        {
            get
            {
                return this.PocoInstance as GARRALIN.Kingdom.POCO.TreatmentStatus; 
            }
        }
        #endregion //Get Real Instance of TreatmentStatus (poco)

        #region Related Collection
        [DataMember]
        internal TrackableCollection<CompletionTreatment> CompletionTreatments
        {
            get
            {
                if (this._completionTreatments == null)
                {
                    _completionTreatments = new TrackableCollection<CompletionTreatment>();
                    foreach (IKingdomPocoEntity pocoEntity in this.PocoInstanceTreatmentStatus.CompletionTreatments)
                    {
                        _completionTreatments.Add(pocoEntity.GetOrCreateEntity<CompletionTreatment>());
                    }

                    this._completionTreatments.CollectionChanged += FixupCompletionTreatments;
                }
                return _completionTreatments;
            }
        }
        #endregion // Related Collection

        #endregion // IEntityWithRelationships

        #region Entity and Navigation Property methods
        /// <summary>
        /// And entity set name property 
        /// </summary>
        public override string EntitySetName
        {
            get { return "SharedNameBaseSet"; }
        }

        /// <summary>
        /// The List of all ICallemexEntity Navigation Property
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> entities = new List<ICallemexEntity>();
                entities.AddRange(base.AllNavigationEntities);
                if (!this.CompletionTreatments.IsNullOrEmpty())
                {
                    entities.AddRange(CompletionTreatments);
                }
                return entities;
            }
        }

        #region MarkSelfAndAllChildInvalid
        /// <summary>
        /// Marks the self and all child invalid.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // this method is just called when a parent of this entity situation :  [Required] Many to one
            // is invalid, and this is a required child entities.

            // enforece the required exception
            if (this.IsEntityValid)
            {
                // if this not yet mark invalid, then mark it 
                // we need to do this check because, in some case like many to many releationship
                // when this child entity is alreadly mark invalid by the other parent.
                string errorMessage = string.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.InvalidParent,
                    (patentEntity as CallemexEntity).GetType().Name,
                    (this as CallemexEntity).GetType().Name);

                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
        #endregion // MarkSelfAndAllChildInvalid

        #region ClearNavigationProperties
        /// <summary>
        /// Clears the navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
        #endregion // ClearNavigationProperties

        #endregion // Entity and Navigation Property methods

        #region Fixup Related Navigation properties

        #region FixupCompletionTreatments
        /// <summary>
        /// Handles the CollectionChanged event of the _completionTreatments control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        void FixupCompletionTreatments(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CompletionTreatment item in e.NewItems)
                {
                    this.PocoInstanceTreatmentStatus.CompletionTreatments.Add(item.PocoInstance);
                    item.TreatmentStatus = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "CompletionTreatments");
                }
            }
            if (e.OldItems != null)
            {
                foreach (CompletionTreatment item in e.OldItems)
                {
                    this.PocoInstanceTreatmentStatus.CompletionTreatments.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.TreatmentStatus, this))
                    {
                        item.TreatmentStatus = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionTreatments");
                }
            }
        }
        #endregion FixupCompletionTreatments
        #endregion Fixup Related Navigation properties

        #region Generated Method For PopulateChildEntitiesForAdd

        /// <summary>
        /// Sets Id And Updates Its Association Reference Id
        /// </summary>
        /// <param name="id">The id.</param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var element in this.CompletionTreatments.ToList())
            {
                element.TreatmentStatusId =  id > 0 ? new int?(id) : null;
            }
        }

        #endregion // Generated Method For PopulateChildEntitiesForAdd

        #region Generated code for Bulk Load Methods

        ///<summary>
        /// Updates the entitys from DB with Optimised
        ///</summary>''' 
        ///<param name="context">The context</param>'''
        ///<param name="pocoContext">The poco context</param>'''
        ///<param name="entities">The entities</param>'''
        ///<param name="currentAuthorId">The current author ID</param>'''
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // If there is no ids or there is nothing to update, then just return.
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<int> callemexIds = entities.Select(e => e.Id).ToList();
            var dbSeismic2Ds = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, callemexIds);

            var dbPocoDictionary = dbSeismic2Ds.ToDictionary(e => e.Id);
            var allPocoIds = dbSeismic2Ds.Select(e => e.Id).ToList<int>();

            foreach (TreatmentStatus entity in entities)
            {
                if (IdDoesNotExistsInDatabase(allPocoIds, entity))
                {
                    continue;
                }
                GARRALIN.Kingdom.POCO.TreatmentStatus poco = (GARRALIN.Kingdom.POCO.TreatmentStatus)dbPocoDictionary[entity.Id];


                entity.StopTracking();

                entity.BulkActions |= BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);

                //iterate through each navigation and remove it from the modified list,
                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                // finally, set the tracking back to it
                entity.StartTracking();
            }
        }

        #endregion // Generated code for Bulk Load Methods
    }
}

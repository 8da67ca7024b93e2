/*
 * Wraps a formation-name record from the Kingdom POCO model as a change-tracked entity with
 * sixteen child collections, each exposed as a TrackableCollection. Each collection is built from
 * the matching POCO collection the first time it is read. After that, a handler for that
 * collection copies every add or remove back into the POCO, sets or clears the child's
 * back-reference, and tells the change tracker. When the record gets its id,
 * SetIdAndUpdateItsAssociationReferenceId writes that id into the foreign key of every child.
 * UpdateEntitysFromDb refreshes a batch of these entities from untracked database rows while
 * change tracking is stopped.
 */
using System.CodeDom.Compiler;

namespace Callemex.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.EntityClient;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Data.Objects;
    using System.Data.SqlClient;
    using System.Collections.Specialized;
    using System.Collections;
    using System.Globalization;
    using System.Data.Objects.SqlClient;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Data;
    
    /// <summary>
    /// Serialized as a data contract with object references preserved, so the back-references from
    /// children to this record are kept as shared references. The KnownType list names each child
    /// type held in the navigation collections. Both GUID attributes carry the same value.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(CompletionSqueeze))]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(ProductionDispositionHistory))]
    [KnownType(typeof(ProductionVolumeHistory))]
    [KnownType(typeof(ProductionImportedCumulative))]
    [KnownType(typeof(ProductionCumulativeCustomized))]
    [KnownType(typeof(ProductionCumulativeTotal))]
    [KnownType(typeof(DrillShow))]
    [KnownType(typeof(DrillLostCirculation))]
    [KnownType(typeof(DrillObjective))]
    [KnownType(typeof(DrillCasing))]
    [KnownType(typeof(DrillLiner))]
    [KnownType(typeof(CoreFormation))]
    [KnownType(typeof(ProductionTestHeader))]
    [KnownType(typeof(FormationTestHeader))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class FormationName : SharedNameBase
    {
        /// <summary>
        /// Backing stores for the lazy navigation collections. Each stays null until its property
        /// is first read, then keeps the wrapped children for the life of this object. No code in
        /// this class sets them back to null.
        /// </summary>
        private TrackableCollection<CompletionSqueeze> _completionSqueezes;
        private TrackableCollection<Borehole> _boreholes;
        private TrackableCollection<ProductionDispositionHistory> _productionDispositionHistories;
        private TrackableCollection<ProductionVolumeHistory> _productionVolumeHistories;
        private TrackableCollection<ProductionImportedCumulative> _productionImportedCumulatives;
        private TrackableCollection<ProductionCumulativeCustomized> _productionCumulativeCustomizeds;
        private TrackableCollection<ProductionCumulativeTotal> _productionCumulativeTotals;
        private TrackableCollection<DrillShow> _drillShows;
        private TrackableCollection<DrillLostCirculation> _drillLostCirculations;
        private TrackableCollection<DrillObjective> _drillObjectives;
        private TrackableCollection<DrillCasing> _drillCasings;
        private TrackableCollection<DrillLiner> _drillLiners;
        private TrackableCollection<CoreFormation> _coreFormations;
        private TrackableCollection<ProductionTestHeader> _productionTestHeaders;
        private TrackableCollection<FormationTestHeader> _formationTestHeaders;
        /// <summary>
        /// Also holds Borehole entities, like _boreholes, but its fixup links each borehole through
        /// FormationName instead of ProducingFormation.
        /// </summary>
        private TrackableCollection<Borehole> _formationAtBottomBoreholes;

		/// <summary>
		/// Only records without a database id (Id zero or negative) are stamped with the namespace
		/// name held in _NameSpaceCondition; records with a positive Id keep the one they already
		/// have.
		/// </summary>
		internal override void CustomInitialization()
		{
            if(this.PocoInstance.Id <= 0)
            {
                // Example: a freshly built instance with Id 0 gets NameSpaceName "Formation" as
                // long as _NameSpaceCondition is unchanged.
                this.PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
		}
		
		// ReSharper disable RedundantNameQualifier
		internal GARRALIN.Kingdom.POCO.FormationName PocoInstanceFormationName => PocoInstance as GARRALIN.Kingdom.POCO.FormationName;
		
        /// <summary>
        /// Builds the projected query wrapper for this entity type. Both arguments are narrowed
        /// with as-casts, so when TEntity is not FormationName, or the expression's types don't
        /// match, the wrapper gets null for that argument instead of this method throwing.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FormationName, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<FormationName>, originalExpression as Expression<Func<FormationName, TResult>>, currentAuthorId);
        }
		
        /// <summary>
        /// Same wrapper without a projection. origExpr stays null, so only the queryable and the
        /// author id carry information.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<FormationName, TEntity>> origExpr = null;
            return new SelectedKingdomQueryable<FormationName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<FormationName>, origExpr, currentAuthorId);
        }
		
		/// <summary>
		/// Shared by both public constructors: it creates an empty POCO and registers it with the
		/// base as a new record, state Added, option Create.
		/// </summary>
		private void InitializeNewEntity()
		{
			// PocoInstance is assigned before BaseInitialize runs, so the base already sees the
			// new POCO through the property as well as through its argument.
			this.PocoInstance = new GARRALIN.Kingdom.POCO.FormationName();			
			base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}
		
		public FormationName()			
		{
			InitializeNewEntity();
		}
		
		/// <summary>
		/// Wraps a POCO already read from the store. PocoInstance gets an as-cast, which is null if
		/// the POCO is another SharedNameBase subtype. The base still receives the original
		/// reference.
		/// </summary>
		internal FormationName(GARRALIN.Kingdom.POCO.SharedNameBase poco)	
		{
			this.PocoInstance = poco as GARRALIN.Kingdom.POCO.FormationName;
			// A wrapped stored record starts as Unchanged with no CRUD option, so nothing is
			// pending for it.
			base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}
		
		public FormationName(CRUDOption option)
		{
			InitializeNewEntity();
			// Assigned after InitializeNewEntity, so the caller's option replaces the Create
			// option set there; the Added state stays.
			this.EntityCRUDOption = option;
		}

        /// <summary>
        /// Exposes the same wrapped POCO through the base's interface-typed accessor.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity => PocoInstance;
				
				/// <summary>
				/// Lazy navigation collection; all sixteen below follow this pattern. On first read
				/// it fills a new TrackableCollection with a wrapper for each child in the POCO
				/// collection. Only then does it subscribe the fixup handler, so loading existing
				/// children does not add them to the POCO collection a second time. Later reads
				/// return the cached collection, so children added straight to the POCO after that
				/// are not shown here.
				/// </summary>
				[DataMember]
        internal TrackableCollection<CompletionSqueeze> CompletionSqueezes
		{
			get
			{
				// PocoInstanceFormationName is an as-cast of PocoInstance. If the wrapped POCO is
				// not a FormationName, the loop below throws NullReferenceException on first read.
				if ((_completionSqueezes == null))
				{
					_completionSqueezes = new TrackableCollection<CompletionSqueeze>();
					foreach (var o in PocoInstanceFormationName.CompletionSqueezes)
					{
						// GetOrCreateEntity gives the entity wrapper for each POCO child, and the
						// order follows the POCO collection.
						this._completionSqueezes.Add(o.GetOrCreateEntity<CompletionSqueeze>());
					}
					this._completionSqueezes.CollectionChanged += FixupCompletionSqueezes;
				}
				return _completionSqueezes;
			}
		}
				
				/// <summary>
				/// Boreholes linked through their ProducingFormation reference, which
				/// FixupBoreholes sets and clears.
				/// </summary>
				[DataMember]
        internal TrackableCollection<Borehole> Boreholes
		{
			get
			{
				if ((_boreholes == null))
				{
					_boreholes = new TrackableCollection<Borehole>();
					// Filled from the POCO's Boreholes; the other borehole collection comes from
					// the POCO's FormationAtBottomBoreholes.
					foreach (var o in PocoInstanceFormationName.Boreholes)
					{
						this._boreholes.Add(o.GetOrCreateEntity<Borehole>());
					}
					this._boreholes.CollectionChanged += FixupBoreholes;
				}
				return _boreholes;
			}
		}
				
				[DataMember]
        internal TrackableCollection<ProductionDispositionHistory> ProductionDispositionHistories
		{
			get
			{
				if ((_productionDispositionHistories == null))
				{
					_productionDispositionHistories = new TrackableCollection<ProductionDispositionHistory>();
					foreach (var o in PocoInstanceFormationName.ProductionDispositionHistories)
					{
						this._productionDispositionHistories.Add(o.GetOrCreateEntity<ProductionDispositionHistory>());
					}
					this._productionDispositionHistories.CollectionChanged += FixupProductionDispositionHistories;
				}
				return _productionDispositionHistories;
			}
		}
				
				/// <summary>
				/// SetIdAndUpdateItsAssociationReferenceId assigns the id to these children as is,
				/// without mapping ids of zero or less to null.
				/// </summary>
				[DataMember]
        internal TrackableCollection<ProductionVolumeHistory> ProductionVolumeHistories
		{
			get
			{
				if ((_productionVolumeHistories == null))
				{
					_productionVolumeHistories = new TrackableCollection<ProductionVolumeHistory>();
					foreach (var o in PocoInstanceFormationName.ProductionVolumeHistories)
					{
						this._productionVolumeHistories.Add(o.GetOrCreateEntity<ProductionVolumeHistory>());
					}
					this._productionVolumeHistories.CollectionChanged += FixupProductionVolumeHistories;
				}
				return _productionVolumeHistories;
			}
		}
				
				/// <summary>
				/// One of two collections exposed publicly; the others are internal. Its children
				/// also get the id as is from SetIdAndUpdateItsAssociationReferenceId.
				/// </summary>
				[DataMember]
        public TrackableCollection<ProductionImportedCumulative> ProductionImportedCumulatives
		{
			get
			{
				if ((_productionImportedCumulatives == null))
				{
					_productionImportedCumulatives = new TrackableCollection<ProductionImportedCumulative>();
					foreach (var o in PocoInstanceFormationName.ProductionImportedCumulatives)
					{
						this._productionImportedCumulatives.Add(o.GetOrCreateEntity<ProductionImportedCumulative>());
					}
					this._productionImportedCumulatives.CollectionChanged += FixupProductionImportedCumulatives;
				}
				return _productionImportedCumulatives;
			}
		}
				
				[DataMember]
        internal TrackableCollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds
		{
			get
			{
				if ((_productionCumulativeCustomizeds == null))
				{
					_productionCumulativeCustomizeds = new TrackableCollection<ProductionCumulativeCustomized>();
					foreach (var o in PocoInstanceFormationName.ProductionCumulativeCustomizeds)
					{
						this._productionCumulativeCustomizeds.Add(o.GetOrCreateEntity<ProductionCumulativeCustomized>());
					}
					this._productionCumulativeCustomizeds.CollectionChanged += FixupProductionCumulativeCustomizeds;
				}
				return _productionCumulativeCustomizeds;
			}
		}
				
				[DataMember]
        internal TrackableCollection<ProductionCumulativeTotal> ProductionCumulativeTotals
		{
			get
			{
				if ((_productionCumulativeTotals == null))
				{
					_productionCumulativeTotals = new TrackableCollection<ProductionCumulativeTotal>();
					foreach (var o in PocoInstanceFormationName.ProductionCumulativeTotals)
					{
						this._productionCumulativeTotals.Add(o.GetOrCreateEntity<ProductionCumulativeTotal>());
					}
					this._productionCumulativeTotals.CollectionChanged += FixupProductionCumulativeTotals;
				}
				return _productionCumulativeTotals;
			}
		}
				
				/// <summary>
				/// Same pattern; each drill show added here gets FormationName set to this record
				/// by FixupDrillShows.
				/// </summary>
				[DataMember]
        internal TrackableCollection<DrillShow> DrillShows
		{
			get
			{
				if ((_drillShows == null))
				{
					_drillShows = new TrackableCollection<DrillShow>();
					foreach (var o in PocoInstanceFormationName.DrillShows)
					{
						this._drillShows.Add(o.GetOrCreateEntity<DrillShow>());
					}
					this._drillShows.CollectionChanged += FixupDrillShows;
				}
				return _drillShows;
			}
		}
				
				[DataMember]
        internal TrackableCollection<DrillLostCirculation> DrillLostCirculations
		{
			get
			{
				if ((_drillLostCirculations == null))
				{
					_drillLostCirculations = new TrackableCollection<DrillLostCirculation>();
					foreach (var o in PocoInstanceFormationName.DrillLostCirculations)
					{
						this._drillLostCirculations.Add(o.GetOrCreateEntity<DrillLostCirculation>());
					}
					this._drillLostCirculations.CollectionChanged += FixupDrillLostCirculations;
				}
				return _drillLostCirculations;
			}
		}
				
				[DataMember]
        internal TrackableCollection<DrillObjective> DrillObjectives
		{
			get
			{
				if ((_drillObjectives == null))
				{
					_drillObjectives = new TrackableCollection<DrillObjective>();
					foreach (var o in PocoInstanceFormationName.DrillObjectives)
					{
						this._drillObjectives.Add(o.GetOrCreateEntity<DrillObjective>());
					}
					this._drillObjectives.CollectionChanged += FixupDrillObjectives;
				}
				return _drillObjectives;
			}
		}
				
				[DataMember]
        internal TrackableCollection<DrillCasing> DrillCasings
		{
			get
			{
				if ((_drillCasings == null))
				{
					_drillCasings = new TrackableCollection<DrillCasing>();
					foreach (var o in PocoInstanceFormationName.DrillCasings)
					{
						this._drillCasings.Add(o.GetOrCreateEntity<DrillCasing>());
					}
					this._drillCasings.CollectionChanged += FixupDrillCasings;
				}
				return _drillCasings;
			}
		}
				
				[DataMember]
        internal TrackableCollection<DrillLiner> DrillLiners
		{
			get
			{
				if ((_drillLiners == null))
				{
					_drillLiners = new TrackableCollection<DrillLiner>();
					foreach (var o in PocoInstanceFormationName.DrillLiners)
					{
						this._drillLiners.Add(o.GetOrCreateEntity<DrillLiner>());
					}
					this._drillLiners.CollectionChanged += FixupDrillLiners;
				}
				return _drillLiners;
			}
		}
				
				/// <summary>
				/// The second public collection; like ProductionVolumeHistories and
				/// ProductionImportedCumulatives, its children get the id without the null mapping.
				/// </summary>
				[DataMember]
        public TrackableCollection<CoreFormation> CoreFormations
		{
			get
			{
				if ((_coreFormations == null))
				{
					_coreFormations = new TrackableCollection<CoreFormation>();
					foreach (var o in PocoInstanceFormationName.CoreFormations)
					{
						this._coreFormations.Add(o.GetOrCreateEntity<CoreFormation>());
					}
					this._coreFormations.CollectionChanged += FixupCoreFormations;
				}
				return _coreFormations;
			}
		}
				
				[DataMember]
        internal TrackableCollection<ProductionTestHeader> ProductionTestHeaders
		{
			get
			{
				if ((_productionTestHeaders == null))
				{
					_productionTestHeaders = new TrackableCollection<ProductionTestHeader>();
					foreach (var o in PocoInstanceFormationName.ProductionTestHeaders)
					{
						this._productionTestHeaders.Add(o.GetOrCreateEntity<ProductionTestHeader>());
					}
					this._productionTestHeaders.CollectionChanged += FixupProductionTestHeaders;
				}
				return _productionTestHeaders;
			}
		}
				
				[DataMember]
        internal TrackableCollection<FormationTestHeader> FormationTestHeaders
		{
			get
			{
				if ((_formationTestHeaders == null))
				{
					_formationTestHeaders = new TrackableCollection<FormationTestHeader>();
					foreach (var o in PocoInstanceFormationName.FormationTestHeaders)
					{
						this._formationTestHeaders.Add(o.GetOrCreateEntity<FormationTestHeader>());
					}
					this._formationTestHeaders.CollectionChanged += FixupFormationTestHeaders;
				}
				return _formationTestHeaders;
			}
		}
				
				/// <summary>
				/// Boreholes linked through their FormationName reference rather than
				/// ProducingFormation. Nothing here prevents one borehole from being in both this
				/// collection and Boreholes.
				/// </summary>
				[DataMember]
        internal TrackableCollection<Borehole> FormationAtBottomBoreholes
		{
			get
			{
				if ((_formationAtBottomBoreholes == null))
				{
					_formationAtBottomBoreholes = new TrackableCollection<Borehole>();
					foreach (var o in PocoInstanceFormationName.FormationAtBottomBoreholes)
					{
						this._formationAtBottomBoreholes.Add(o.GetOrCreateEntity<Borehole>());
					}
					this._formationAtBottomBoreholes.CollectionChanged += FixupFormationAtBottomBoreholes;
				}
				return _formationAtBottomBoreholes;
			}
		}
        /// <summary>
        /// Names the shared SharedNameBase set rather than a set of its own; UpdateEntitysFromDb
        /// reads from pocoContext.SharedNameBaseSet as well.
        /// </summary>
        public override string EntitySetName => "SharedNameBaseSet";

        /// <summary>
        /// Returns the base's navigation entities first, then each non-empty child collection in
        /// declaration order. Reading each property forces its lazy load, so one call builds all
        /// sixteen collections. Nothing is de-duplicated: a borehole in both Boreholes and
        /// FormationAtBottomBoreholes appears twice.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
					{
                var items = new List<ICallemexEntity>();
                items.AddRange(base.AllNavigationEntities);
								if(!CompletionSqueezes.IsNullOrEmpty()) {items.AddRange(CompletionSqueezes);}
								if(!Boreholes.IsNullOrEmpty()) {items.AddRange(Boreholes);}
								if(!ProductionDispositionHistories.IsNullOrEmpty()) {items.AddRange(ProductionDispositionHistories);}
								if(!ProductionVolumeHistories.IsNullOrEmpty()) {items.AddRange(ProductionVolumeHistories);}
								if(!ProductionImportedCumulatives.IsNullOrEmpty()) {items.AddRange(ProductionImportedCumulatives);}
								if(!ProductionCumulativeCustomizeds.IsNullOrEmpty()) {items.AddRange(ProductionCumulativeCustomizeds);}
								if(!ProductionCumulativeTotals.IsNullOrEmpty()) {items.AddRange(ProductionCumulativeTotals);}
								if(!DrillShows.IsNullOrEmpty()) {items.AddRange(DrillShows);}
								if(!DrillLostCirculations.IsNullOrEmpty()) {items.AddRange(DrillLostCirculations);}
								if(!DrillObjectives.IsNullOrEmpty()) {items.AddRange(DrillObjectives);}
								if(!DrillCasings.IsNullOrEmpty()) {items.AddRange(DrillCasings);}
								if(!DrillLiners.IsNullOrEmpty()) {items.AddRange(DrillLiners);}
								if(!CoreFormations.IsNullOrEmpty()) {items.AddRange(CoreFormations);}
								if(!ProductionTestHeaders.IsNullOrEmpty()) {items.AddRange(ProductionTestHeaders);}
								if(!FormationTestHeaders.IsNullOrEmpty()) {items.AddRange(FormationTestHeaders);}
								if(!FormationAtBottomBoreholes.IsNullOrEmpty()) {items.AddRange(FormationAtBottomBoreholes);}
								// A new list on every call, so callers can change it without
								// touching the collections themselves.
								return items;
          }
        }
        /// <summary>
        /// Throws nothing itself. If this entity is still valid, it passes errorHandler a
        /// ConstraintException whose message is the InvalidParent resource, formatted with the
        /// parent's type name and this type's name. An entity already invalid is left alone. The
        /// child collections are not visited here.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,  Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                // With a valid entity, a null patentEntity or errorHandler throws
                // NullReferenceException at this point.
                var s = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(s));
            }
        }

        /// <summary>
        /// Adds nothing to the base; the cached collections of this class are left as they are.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
        }
		
        /// <summary>
        /// Keeps the POCO collection and each child's back-reference in step with
        /// CompletionSqueezes; every Fixup handler below follows the same steps. It does nothing
        /// while IsDeserializing is set. A replace supplies both lists, so the new child is linked
        /// before the old one is unlinked.
        /// </summary>
        private void FixupCompletionSqueezes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CompletionSqueeze item in e.NewItems)
                {
                    // The POCO collection is updated before the back-reference is set, so both
                    // sides already agree when the tracker is told.
                    this.PocoInstanceFormationName.CompletionSqueezes.Add(item.PocoInstance);

                    item.FormationName = this;
                    // The collection is named to the change tracker by this string literal, not by
                    // a reference to the property.
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompletionSqueezes");
                }
            }
            if (e.OldItems != null)
            {
                foreach (CompletionSqueeze item in e.OldItems)
                {
                    this.PocoInstanceFormationName.CompletionSqueezes.Remove(item.PocoInstance);

                    // Clears the back-reference only while it still points here, so a child
                    // already moved to another formation keeps its new parent.
                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    // The removal is reported to the tracker even when the back-reference was left
                    // in place.
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompletionSqueezes");
                }
            }
        }
		
        /// <summary>
        /// Same steps as FixupCompletionSqueezes, except the back-reference set and cleared is the
        /// borehole's ProducingFormation.
        /// </summary>
        private void FixupBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    this.PocoInstanceFormationName.Boreholes.Add(item.PocoInstance);

                    item.ProducingFormation = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    this.PocoInstanceFormationName.Boreholes.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.ProducingFormation, this))
                    {
                        item.ProducingFormation = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");
                }
            }
        }
		
        private void FixupProductionDispositionHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionDispositionHistory item in e.NewItems)
                {
                    this.PocoInstanceFormationName.ProductionDispositionHistories.Add(item.PocoInstance);

                    item.FormationName = this;
                    // As in each handler, the tracker key is the literal collection name, here
                    // ProductionDispositionHistories.
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionDispositionHistory item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionDispositionHistories.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionDispositionHistories");
                }
            }
        }
		
        private void FixupProductionVolumeHistories(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionVolumeHistory item in e.NewItems)
                {
                    this.PocoInstanceFormationName.ProductionVolumeHistories.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionVolumeHistory item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionVolumeHistories.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionVolumeHistories");
                }
            }
        }
		
        private void FixupProductionImportedCumulatives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionImportedCumulative item in e.NewItems)
                {
                    this.PocoInstanceFormationName.ProductionImportedCumulatives.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionImportedCumulative item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionImportedCumulatives.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionImportedCumulatives");
                }
            }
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
                    this.PocoInstanceFormationName.ProductionCumulativeCustomizeds.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeCustomizeds");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeCustomized item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionCumulativeCustomizeds.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeCustomizeds");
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
                    this.PocoInstanceFormationName.ProductionCumulativeTotals.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionCumulativeTotal item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionCumulativeTotals.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionCumulativeTotals");
                }
            }
        }
		
        /// <summary>
        /// Same steps for drill shows: add the POCO, point FormationName here, then report under
        /// "DrillShows".
        /// </summary>
        private void FixupDrillShows(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillShow item in e.NewItems)
                {
                    this.PocoInstanceFormationName.DrillShows.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillShows");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillShow item in e.OldItems)
                {
                    this.PocoInstanceFormationName.DrillShows.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillShows");
                }
            }
        }
		
        private void FixupDrillLostCirculations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillLostCirculation item in e.NewItems)
                {
                    this.PocoInstanceFormationName.DrillLostCirculations.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLostCirculations");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillLostCirculation item in e.OldItems)
                {
                    this.PocoInstanceFormationName.DrillLostCirculations.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLostCirculations");
                }
            }
        }
		
        private void FixupDrillObjectives(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillObjective item in e.NewItems)
                {
                    this.PocoInstanceFormationName.DrillObjectives.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillObjectives");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillObjective item in e.OldItems)
                {
                    this.PocoInstanceFormationName.DrillObjectives.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillObjectives");
                }
            }
        }
		
        private void FixupDrillCasings(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillCasing item in e.NewItems)
                {
                    this.PocoInstanceFormationName.DrillCasings.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillCasings");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillCasing item in e.OldItems)
                {
                    this.PocoInstanceFormationName.DrillCasings.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillCasings");
                }
            }
        }
		
        private void FixupDrillLiners(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillLiner item in e.NewItems)
                {
                    this.PocoInstanceFormationName.DrillLiners.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLiners");
                }
            }
            if (e.OldItems != null)
            {
                foreach (DrillLiner item in e.OldItems)
                {
                    this.PocoInstanceFormationName.DrillLiners.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLiners");
                }
            }
        }
		
        /// <summary>
        /// Same steps; these children also take part in the direct id assignment in
        /// SetIdAndUpdateItsAssociationReferenceId.
        /// </summary>
        private void FixupCoreFormations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreFormation item in e.NewItems)
                {
                    this.PocoInstanceFormationName.CoreFormations.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreFormations");
                }
            }
            if (e.OldItems != null)
            {
                foreach (CoreFormation item in e.OldItems)
                {
                    this.PocoInstanceFormationName.CoreFormations.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreFormations");
                }
            }
        }
		
        private void FixupProductionTestHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ProductionTestHeader item in e.NewItems)
                {
                    this.PocoInstanceFormationName.ProductionTestHeaders.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "ProductionTestHeaders");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ProductionTestHeader item in e.OldItems)
                {
                    this.PocoInstanceFormationName.ProductionTestHeaders.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "ProductionTestHeaders");
                }
            }
        }
		
        private void FixupFormationTestHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (FormationTestHeader item in e.NewItems)
                {
                    this.PocoInstanceFormationName.FormationTestHeaders.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationTestHeaders");
                }
            }
            if (e.OldItems != null)
            {
                foreach (FormationTestHeader item in e.OldItems)
                {
                    this.PocoInstanceFormationName.FormationTestHeaders.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationTestHeaders");
                }
            }
        }
		
        /// <summary>
        /// Same as FixupBoreholes, except the link is the borehole's FormationName. A borehole held
        /// in both collections is therefore tracked twice under two different names.
        /// </summary>
        private void FixupFormationAtBottomBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    this.PocoInstanceFormationName.FormationAtBottomBoreholes.Add(item.PocoInstance);

                    item.FormationName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "FormationAtBottomBoreholes");
                }
            }
            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    this.PocoInstanceFormationName.FormationAtBottomBoreholes.Remove(item.PocoInstance);

                    if (ReferenceEquals(item.FormationName, this))
                    {
                        item.FormationName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "FormationAtBottomBoreholes");
                }
            }
        }
		
        /// <summary>
        /// After the base update, copies the id into the foreign key of every child in all sixteen
        /// collections. Each lazy collection is read, so any not yet loaded is built first. For
        /// nullable keys an id of zero or less becomes null: id 0 gives FormationNameId null, and
        /// id 57 gives 57.
        /// </summary>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            // ToList copies the collection first, so the loop does not enumerate the live
            // collection if setting the key changes it.
            foreach(var item in CompletionSqueezes.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in Boreholes.ToList())
            {
                    // Producing-formation boreholes take the id in ProducingFormationId, the key
                    // that matches the reference FixupBoreholes sets.
                    item.ProducingFormationId = id <= 0 ? new int?() : id;
            }
            foreach(var item in ProductionDispositionHistories.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            // Here, and for ProductionImportedCumulatives and CoreFormations, the id is assigned
            // as is and the live collection is iterated: id 0 stays 0 and a negative id stays
            // negative.
            foreach(var item in ProductionVolumeHistories)
            {
                    item.FormationNameId = id;
            }
            foreach(var item in ProductionImportedCumulatives)
            {
                    item.FormationNameId = id;
            }
            foreach(var item in ProductionCumulativeCustomizeds.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in ProductionCumulativeTotals.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in DrillShows.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in DrillLostCirculations.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in DrillObjectives.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in DrillCasings.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in DrillLiners.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in CoreFormations)
            {
                    item.FormationNameId = id;
            }
            foreach(var item in ProductionTestHeaders.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            foreach(var item in FormationTestHeaders.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
            // Bottom-formation boreholes take the id in FormationNameId, matching the
            // FormationName reference their fixup sets.
            foreach(var item in FormationAtBottomBoreholes.ToList())
            {
                    item.FormationNameId = id <= 0 ? new int?() : id;
            }
        }
		
        // ReSharper disable UnusedMember.Global
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // A null or empty list, or a missing POCO context, returns without doing anything.
            if (entities == null || entities.Count == 0 || pocoContext == null) return;

            // Example: entities with ids 3, 8 and 12 where only 3 and 12 are stored give idsSet
            // [3, 12], and entity 8 is skipped below.
            var ids = entities.Select(e => e.Id).ToList();
            // AsNoTracking reads the stored rows without the POCO context tracking them. The
            // dictionary maps each id to its row for lookup in the loop, and idsSet lists the ids
            // that were found.
            var dbPocoEntities = pocoContext.SharedNameBaseSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dbIds = dbPocoEntities.ToDictionary(e => e.Id);
            var idsSet = dbPocoEntities.Select(e => e.Id).ToList();

            // The loop variable is typed FormationName, so every element of entities must be one.
            // Any other CallemexEntity in the list throws InvalidCastException.
            foreach (FormationName entity in entities)
            {
                // Entities with no stored row in idsSet are left exactly as they are.
                if (IdDoesNotExistsInDatabase(idsSet, entity))
                {
                    continue;
                }

                // The cast throws InvalidCastException if the stored row for this id is another
                // SharedNameBase subtype.
                var dbPocoEntity = (GARRALIN.Kingdom.POCO.FormationName)dbIds[entity.Id];
                // The copy from the row runs between StopTracking and StartTracking, so the values
                // are applied while change tracking is off.
                entity.StopTracking();
                // OR-ing in BulkLoad keeps any flags already set, and the flag is not cleared
                // again in this method.
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbPocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        /// <summary>
        /// Static and writable, so changing it affects every FormationName that
        /// CustomInitialization stamps afterwards.
        /// </summary>
        internal static string _NameSpaceCondition = "Formation";
    }
}

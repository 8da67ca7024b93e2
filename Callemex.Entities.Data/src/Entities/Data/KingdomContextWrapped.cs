/*
 * Wraps an IKingdomContext in an ObjectContextWrapper and passes almost every call through to it,
 * including the object sets, name lookups and creation, id reservation, author settings and file
 * settings. The constructor sets IsReal when the inner context is the database-backed
 * KingdomContext, and members that cast to that type, such as Real and PublicAuthorId, work only
 * in that case. Deletion has its own logic: DeleteObject walks the state manager's relationship
 * ends recursively and hands dependent records to the inner context before the record itself.
 * EnumerateParents walks the other way, over required foreign-key references. Members of
 * ICurrentAuthor, IFileContext and the self-tracking interface cast the inner context to that same
 * interface, so the inner context must implement each one that is used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data {
    /// <summary>
    /// The class satisfies ICurrentAuthor, IFileContext and the self-tracking context contract by
    /// casting its inner context to the same interface rather than by keeping its own state. An
    /// inner context that lacks one of these interfaces fails only when a member of that interface
    /// is used, not at construction.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class KingdomContextWrapped : Callemex.Data.Objects.ObjectContextWrapper, Callemex.Data.Objects.ICallemexSelfTrackingContext, Callemex.Data.Objects.IObjectContext, System.IDisposable , Callemex.Entities.Files.IFileContext, Callemex.Data.ICurrentAuthor
    {
   #region Private State

        /// <summary>
        /// Backing store for PocoContext; it holds whatever was last assigned through that property
        /// and stays null until the first assignment.
        /// </summary>
        private GARRALIN.Kingdom.POCO.KingdomContext _pocoContext;

    	/// <summary>
    	/// Backing store for BulkSaveResult; no method in this class fills it, so it stays null
    	/// until a caller assigns a collection.
    	/// </summary>
    	private ICollection<BulkSaveResult> _bulkSaveResult; 

        /// <summary>
        /// Starts at zero, which PublicAuthorId treats as unresolved, so the first read of that
        /// property always runs the author lookup.
        /// </summary>
        private int _publicAuthorId;

    	/// <summary>
    	/// Setting this also pushes the same instance into the SDK context of a real
    	/// KingdomContext, so both hold one POCO context. The in-memory context is left untouched.
    	/// </summary>
    	internal GARRALIN.Kingdom.POCO.KingdomContext PocoContext
    	{
            get { return this._pocoContext; }
            set
            {
                // The field is stored before the push below, so the getter returns the new value
                // even when the push is skipped.
                this._pocoContext = value;
                // The as-cast yields null for any context that is not KingdomContext, and the null
                // check below skips the push in that case.
                var kc = this.Context as KingdomContext;
                if (kc.IsNotNull())
                {
                    // The push happens only when the SDK context is the concrete SdkContext type;
                    // any other SDK context implementation keeps its own POCO context.
                    if (kc.SdkContext is SdkContext)
                        ((SdkContext)kc.SdkContext).PocoContext = this._pocoContext;
                }
            }

        }


        #endregion
        #region Interception

   /// <summary>
   /// Passes straight to the entity and makes no context or state manager call, so any effect comes
   /// from the entity's own MarkAsUnchanged.
   /// </summary>
   internal void MarkEntityAsUnchanged(CallemexEntity entity)
        {
            entity.MarkAsUnchanged();
        }

        /// <summary>
        /// Wraps the state manager lookup so callers get the entity and its state without touching
        /// ObjectStateEntry. On a miss the out value is null and the result is false.
        /// </summary>
        internal bool TryGetObjectStateEntryFromObjectStateManager(EntityKey key, out Callemex.Data.Objects.GARRALINObjectStateEntry result)
        {
            // For a key the state manager does not track, the call returns false and leaves ose
            // null, which is why the conditional below reads ose only when b is true.
            var b =ObjectStateManager.TryGetObjectStateEntry(key, out ObjectStateEntry ose);
            // An entity that is not a CallemexEntity still yields an entry, with a null
            // CallemexEntity and the tracked state.
            result = b ? new Callemex.Data.Objects.GARRALINObjectStateEntry()
                      {
                          CallemexEntity = ose.Entity as CallemexEntity,
                          EntityState = ose.State,
                      }
                    : null;

            return b;
        }

        internal void MarkParentAsDeleted(List<ICallemexEntity> entitiesToDelete)
        {
    
        }

        internal void ChangeObjectState(object entity, System.Data.EntityState entityState)
        {
        }

        /// <summary>
        /// The relationship manager is fetched at call time, because GetParents itself is not an
        /// iterator; only the walk inside EnumerateParents is deferred until the caller enumerates.
        /// </summary>
        internal IEnumerable<Callemex.Data.Objects.ICallemexEntity> GetParents(Callemex.Data.Objects.ICallemexEntity entity)
        {
            // The sequence is lazy; the relationship ends are read when the caller enumerates, not
            // when this method returns.
            return EnumerateParents(this.ObjectStateManager.GetRelationshipManager(entity));
        }

        /// <summary>
        /// Yields the parent entities of a tracked entity, meaning the targets of references whose
        /// far end has multiplicity exactly One in a foreign-key association. Optional
        /// (zero-or-one) parents and many-to-many links are skipped.
        /// </summary>
        internal static IEnumerable<ICallemexEntity> EnumerateParents(global::System.Data.Objects.DataClasses.RelationshipManager manager)
        {
            // The cast to AssociationSet is needed because only an association type exposes
            // IsForeignKey; RelationshipSet itself is the general base type.
            IEnumerable<EntityReference> et = manager.GetAllRelatedEnds().OfType<EntityReference>().Where(er => er.RelationshipSet.ElementType.RelationshipEndMembers[er.TargetRoleName].RelationshipMultiplicity ==  global::System.Data.Metadata.Edm.RelationshipMultiplicity.One && ((global::System.Data.Metadata.Edm.AssociationSet) er.RelationshipSet).ElementType.IsForeignKey);

            // The filter in et is lazy too, so the metadata test runs on each reference as this
            // loop pulls it, and the AssociationSet cast runs only after the multiplicity test
            // passes. For example, a child that holds a required foreign key to its parent has a
            // reference whose target end is One and passes. The same link seen from the parent is
            // a collection rather than an EntityReference, so OfType drops it.
            foreach (EntityReference er in et)
            {
                // EntityReference<T>.Value is only on the generic subtype, so it is read by
                // reflection to stay independent of the entity type. Non-public members are
                // included in the lookup.
                PropertyInfo pv = er.GetType().GetProperty("Value", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);              
                // pv is null only when the runtime type has no Value property at all, and such a
                // reference is skipped instead of throwing.
                if (pv != null)
                {
                    // A reference that is not loaded yields null and is skipped, so the sequence
                    // holds only parents present in memory.
                    var entity = (ICallemexEntity)pv.GetValue(er, null);
                    // A loaded parent must implement ICallemexEntity, because the cast above
                    // throws for any other value. A null value passes through the cast and is
                    // dropped here.
                    if (entity.IsNotNull())
                        yield return entity;


                }
            }

        }

 #endregion

        /// <summary>
        /// Marks the wrapper as real only when the wrapped context is the database-backed
        /// KingdomContext; every other context, including the in-memory one, leaves IsReal false.
        /// </summary>
        public KingdomContextWrapped(IKingdomContext context) : base(context)
        {
            // IsReal defaults to false, so this branch is the only place it becomes true. A
            // subclass of KingdomContext also passes the is test.
            if (context is KingdomContext)
            {
                this.IsReal = true;
            }
        }
        #region Restore GARRALIN methods

        /// <summary>
        /// Forwards to the inner context, which must implement ICallemexSelfTrackingContext or the
        /// cast throws.
        /// </summary>
        public void StartTrackingOnDispose()
        {
            ((ICallemexSelfTrackingContext)(this.Context)).StartTrackingOnDispose();
        }

        #endregion

        /// <summary>
        /// Holds null until the registration method or this setter assigns a callback; invoking it
        /// before then throws a NullReferenceException.
        /// </summary>
        internal GetGridConvergenceAngleFunc GetGridConvergenceAngle { get; set; }

        /// <summary>
        /// Stores the callback that GetGridConvergenceAngle returns; a later call replaces the
        /// earlier one.
        /// </summary>
        internal void RegisterProjectionGetGridConvergenceAngleFunction(GetGridConvergenceAngleFunc projectionConvertFunc)
        {
            this.GetGridConvergenceAngle = projectionConvertFunc;
        }

        /// <summary>
        /// With no access modifier this is private, and only the constructor assigns it.
        /// </summary>
        bool IsReal { get; set; }



        #region Restored Internal State

        /// <summary>
        /// Both accessors go straight to the base wrapper, so the flag is stored in
        /// ObjectContextWrapper and this override adds no behavior.
        /// </summary>
        internal override bool SilentErrorHandling
        {
            get { return base.SilentErrorHandling; }
            set { base.SilentErrorHandling = value; }
        }
        /// <summary>
        /// The setter stores the caller's collection reference, so later changes the caller makes
        /// to that collection are visible through this property.
        /// </summary>
        internal ICollection<BulkSaveResult> BulkSaveResult
    	{
    		get { return this._bulkSaveResult; }
    		set { this._bulkSaveResult = value; }
    	}

		/// <summary>
		/// Defaults to false until a caller sets it.
		/// </summary>
		internal bool DataLoadingMode { get; set; }

        /// <summary>
        /// Id of the shared author named "Public", looked up once and then cached. Any value of
        /// zero or less counts as not yet resolved, so the lookup repeats until a positive id is
        /// stored.
        /// </summary>
        internal int PublicAuthorId
        {
            get
            {
                // Example: on the first read the field is 0, so the query runs. If the author
                // named Public has Id 7, then 7 is stored and later reads return it without
                // querying.
                if (this._publicAuthorId <= 0)
                {
                // The match is ordinal and case-sensitive on the exact name "Public". When no such
                // author exists FirstOrDefault returns null and reading Id throws.
                var a = this.Real.Common.Authors.Where(_ => _.Name.Equals("Public")).FirstOrDefault();
                // If the author found has an Id of zero or less, the field still counts as
                // unresolved and the next read runs the query again.
                this._publicAuthorId = a.Id;

                }
                return this._publicAuthorId;
            }
            // Assignments are ignored; the value only ever comes from the lookup above.
            set
            {
                //default value. should not be changed
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each read casts the base wrapper's Context back to IKingdomContext. The private setter
        /// means only this class can replace it, and every forwarding member below reads through
        /// this property.
        /// </summary>
        internal IKingdomContext Context { get { return (IKingdomContext)base.Context; } private set { base.Context = value; } }
        /// <summary>
        /// Casts without checking; this only works when the wrapped context is the database-backed
        /// KingdomContext and throws otherwise.
        /// </summary>
        private KingdomContext Real { get { return (KingdomContext)this.Context; } }

        #endregion
        #region ICallemexSelfTrackingContext Mehtods

        /// <summary>
        /// Assigns an id to a single entity through the inner context and adds no step of its own
        /// before or after the call.
        /// </summary>
        public void SetNextID(CallemexEntity entity) { this.Context.SetNextID(entity); }
        /// <summary>
        /// Reserves idCount ids at once for the entity's type, so bulk inserts do not need to call
        /// SetNextID per record.
        /// </summary>
        public void ReserveRangeOfIds(CallemexEntity entity, int idCount) { this.Context.ReserveRangeOfIds(entity, idCount); }
        /// <summary>
        /// Changes are applied through a fresh wrapper over the same inner context, so the base
        /// wrapper's ApplyChanges runs rather than any override on this class.
        /// </summary>
        public void ApplyChanges(ICallemexEntity entity) { ((IObjectContext)new ObjectContextWrapper(this.Context)).ApplyChanges(entity); }
        /// <summary>
        /// A fresh wrapper is built only to reach the inner context; the clearing acts on that
        /// shared inner context.
        /// </summary>
        public void ClearContext() { new ObjectContextWrapper(this.Context).Context.ClearContext(); }
        /// <summary>
        /// After detaching, tracking is restarted on the entity so that later edits are recorded
        /// again when it is attached elsewhere.
        /// </summary>
        public void Detach(ICallemexEntity entity) { this.Context.Detach(entity); entity.StartTracking(); }

        #endregion
        #region Context Methods

        /// <summary>
        /// The wrapper is passed on to the inner context, which works on it directly.
        /// </summary>
        public void SeparateViews(KingdomContextWrapped kingdomContextWrapped) { this.Context.SeparateViews(kingdomContextWrapped); } 

        #endregion
        #region ZDomain,AuthoredName,SharedName,DisplayInfo,TableName
        
        /// <summary>
        /// Resolves a seismic type id to its ZDomainType through the inner context, with no lookup
        /// or caching in the wrapper.
        /// </summary>
        public ZDomainType GetZDomainType(int seismicTypeId) { return this.Context.GetZDomainType(seismicTypeId); }

        /// <summary>
        /// Looks up an existing authored name for the given author; use the Create overloads to add
        /// one.
        /// </summary>
        public AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId) { return this.Context.GetAuthoredName(name, abbrev, namespaceName, authorId); }       
        /// <summary>
        /// The argument order is namespace, name, abbrev, which differs from GetAuthoredName's
        /// name, abbrev, namespace. Because all three are strings, a swapped call still compiles.
        /// </summary>
        public AuthoredName CreateAuthoredName(string namespaceName, string name, string abbrev, int authorId) { return this.Context.CreateAuthoredName(namespaceName, name, abbrev, authorId); }
        /// <summary>
        /// This overload takes an explicit Id; the overload without it leaves id choice to the
        /// inner context.
        /// </summary>
        public AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId) { return this.Context.CreateAuthoredName(Id, namespaceName, name, abbrev, authorId); }
        /// <summary>
        /// This overload also passes a description, a type id that may be null, and a symbol id,
        /// all unchanged, to the inner context.
        /// </summary>
        public AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId, string description, int? typeId, int symbolId) { return this.Context.CreateAuthoredName(Id, namespaceName, name, abbrev, authorId, description, typeId, symbolId); }
        /// <summary>
        /// Same as the overload above, but the namespace is given by id instead of by name.
        /// </summary>
        public AuthoredName CreateAuthoredName(int Id, int namespaceNameId, string name, string abbrev, int authorId, string description, int? typeId, int symbolId) { return this.Context.CreateAuthoredName(Id, namespaceNameId, name, abbrev, authorId, description, typeId, symbolId); }
    
        /// <summary>
        /// A shared name is looked up without an author id, unlike GetAuthoredName; the argument
        /// order is name, abbrev, namespace.
        /// </summary>
        public SharedName GetName(string name, string abbrev, string namespaceName) { return this.Context.GetName(name, abbrev, namespaceName); }
        /// <summary>
        /// Adds namespace type and subtype to the values the inner context uses for the lookup.
        /// </summary>
        public SharedName GetName(string name, string abbrev, string namespaceName, string namespaceType, string namespaceSubtype) { return this.Context.GetName(name, abbrev, namespaceName, namespaceType, namespaceSubtype); }
        /// <summary>
        /// Like CreateAuthoredName, this takes the namespace first, which is the reverse of
        /// GetName's order.
        /// </summary>
        public SharedName CreateSharedName(string namespaceName, string name, string abbrev) { return this.Context.CreateSharedName(namespaceName, name, abbrev); }

        /// <summary>
        /// All four arguments, including the entity, go through unchanged; how they select the
        /// display info is decided by the inner context.
        /// </summary>
        public DisplayInfo GetSharedDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity) { return this.Context.GetSharedDisplayInfo(parentIidName, authoredNameId, displayAuthorId, entity); }
        public TableName GetTableName(string tableName) { return this.Context.GetTableName(tableName); }

        /// <summary>
        /// Resolves a namespace name to its id through the inner context.
        /// </summary>
        public int FindNamespaceId(string name) { return this.Context.FindNamespaceId(name); }

        /// <summary>
        /// Returns an existing log name of the given type or creates one.
        /// </summary>
        public SharedName FindOrCreateLogName(string name, string abbrev, string typeName) { return this.Context.FindOrCreateLogName(name, abbrev, typeName); }
        /// <summary>
        /// Same contract as FindOrCreateLogName but for raster log names; the SharedName returned
        /// is whichever one the inner context finds or creates.
        /// </summary>
        public SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName) { return this.Context.FindOrCreateRasterLogName(name, abbrev, typeName); } 
        #endregion
        #region INofitication
      
         /// <summary>
         /// Returns the List instance the inner context returns, with no copy made in the wrapper.
         /// </summary>
         public List<string> GetListOfNotificationEntityTypes()
        {
            return this.Context.GetListOfNotificationEntityTypes();
        }

         /// <summary>
         /// Whether the entity supports notification is decided entirely by the inner context.
         /// </summary>
         public bool CheckEntitySupportsNotification(Callemex.Data.Objects.ICallemexEntity entity)
        {
            return  this.Context.CheckEntitySupportsNotification(entity);
        }
        #endregion
   		#region Mark Deleted

        /// <summary>
        /// Dependent marking is left to the inner context; this does not use the state manager walk
        /// that DeleteObject uses.
        /// </summary>
        public void MarkChildrenAsDeleted(List<ICallemexEntity> entitiesToDelete)
        {   
             this.Context.MarkChildrenAsDeleted(entitiesToDelete);  
        }
        
        /// <summary>
        /// The list comes from the inner context, so both wrapper and context report the same
        /// object sets.
        /// </summary>
        public override System.Collections.ObjectModel.Collection<object> GetObjectSetList()
        {
            return this.Context.GetObjectSetList();
        }

        /// <summary>
        /// Private helper that works with DeleteObject: each calls the other, so every tracked
        /// level of a tree is walked. Example: for a parent P with tracked children C1 and C2,
        /// where C1 has a tracked child G, the first inner-context deletes happen in the order G,
        /// C1, C2, and then P from the outer DeleteObject.
        /// </summary>
        void MarkAllChildrenEntityInContextDeleted(ICallemexEntity entity)
        {
            
             // Walks every relationship end where this entity is the one or zero-or-one side and
             // the other side is many, so only dependent collections are visited, never references
             // to parents.
             foreach (var re in ObjectStateManager.GetRelationshipManager(entity).GetAllRelatedEnds().
                 Where(er =>  
                                 (er.RelationshipSet.ElementType.RelationshipEndMembers[er.SourceRoleName].RelationshipMultiplicity ==  global::System.Data.Metadata.Edm.RelationshipMultiplicity.One ||  er.RelationshipSet.ElementType.RelationshipEndMembers[er.SourceRoleName].RelationshipMultiplicity == RelationshipMultiplicity.ZeroOrOne)
                     &&
                     er.RelationshipSet.ElementType.RelationshipEndMembers[er.TargetRoleName].RelationshipMultiplicity == global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many
                               
               ))
              {
                  // The related end is copied into a list first because deleting children changes
                  // the collection, and enumerating it while it changes would throw.
                  var ent = new List<IObjectWithChangeTracker>();
                  // The loop variable is typed, so each element is cast to
                  // IObjectWithChangeTracker, and an element that does not implement it throws
                  // during the copy.
                  foreach (IObjectWithChangeTracker e in re)
                  {
                      ent.Add(e);
                  }

                  // The cast to ICallemexEntity assumes every tracked child also implements that
                  // interface; an element that does not will fail the cast.
                  foreach (ICallemexEntity e in ent)
                  {
                      // Grandchildren are handled before the child itself, so the recursion
                      // removes the deepest records first and each parent is deleted only after
                      // everything that depends on it.
                      MarkAllChildrenEntityInContextDeleted(e);
                      // This calls the public DeleteObject, which walks the same child's ends
                      // again before handing it to the context; the second walk finds only ends
                      // that are already marked.
                      DeleteObject(e);
                  }
              }
            
        }





        /// <summary>
        /// Deletes a record and every dependent record tracked by the state manager. Children are
        /// marked before the parent is passed to the context, so the parent never leaves dangling
        /// dependents in the current unit of work. Dependents that were never loaded into the
        /// context are not visited.
        /// </summary>
        public void DeleteObject(ICallemexEntity entity)
        {
            // Children must be marked first, because once the parent is deleted its relationship
            // ends may already be cleared by the context.
            MarkAllChildrenEntityInContextDeleted(entity);
            // Only the root entity reaches the inner context from here; each child was already
            // passed to it, one by one, during the walk above.
            this.Context.DeleteObject(entity);
         
        }



        #endregion
        #region ICurrentAuthor

        /// <summary>
        /// Both the getter and the setter forward to the inner context, which must implement
        /// ICurrentAuthor; this wrapper keeps no copy of its own.
        /// </summary>
        public virtual int CurrentAuthorId
        {
            // This is the working author's id and is separate from PublicAuthorId, which comes
            // from a lookup by name and ignores assignment.
            get
            {
                return ((ICurrentAuthor)this.Context).CurrentAuthorId;
            }
            set
            {
                ((ICurrentAuthor)this.Context).CurrentAuthorId = value;
            }
        }

        /// <summary>
        /// The name is read from and written to the inner context, so it stays in step with
        /// CurrentAuthorId there.
        /// </summary>
        public virtual string CurrentAuthorName
        {
            get
            {
                return ((ICurrentAuthor)this.Context).CurrentAuthorName;
            }
            set
            {
                ((ICurrentAuthor)this.Context).CurrentAuthorName = value;
            }
        }

        #endregion
        #region IFileContext Restore

        /// <summary>
        /// Forwards to the inner context, which must implement IFileContext or the cast throws.
        /// </summary>
        public virtual string AuthorDirectory { get { return ((Callemex.Entities.Files.IFileContext)this.Context).AuthorDirectory; } set { ((Callemex.Entities.Files.IFileContext)this.Context).AuthorDirectory = value; } }

        /// <summary>
        /// Forwards to the inner context, which must implement IFileContext or the cast throws.
        /// </summary>
        public virtual string TksxFile { get { return ((Callemex.Entities.Files.IFileContext)this.Context).TksxFile; } set { ((Callemex.Entities.Files.IFileContext)this.Context).TksxFile = value; } }

        #endregion
        #region Restored API

        /// <summary>
        /// DeleteObject, GetParents and TryGetObjectStateEntryFromObjectStateManager all read
        /// entries and relationships through this property, so they see the base wrapper's state
        /// manager.
        /// </summary>
        public override global::System.Data.Objects.ObjectStateManager ObjectStateManager
        {
            get
            {
                return base.ObjectStateManager;
            }
        }

        /// <summary>
        /// Returns the base wrapper's options unchanged; this class sets no options of its own.
        /// </summary>
        public override ObjectContextOptions ContextOptions
        {
            get
            {
                return base.ContextOptions;
            }
        }

    	/// <summary>
    	/// The key is built by the base wrapper from the set name and entity. A key made here can
    	/// be passed to TryGetObjectStateEntryFromObjectStateManager to look up the tracked entry.
    	/// </summary>
    	public override global::System.Data.EntityKey CreateEntityKey(string entitySetName, object entity)
        {
            return base.CreateEntityKey(entitySetName, entity);
        }

        /// <summary>
        /// Returns the base wrapper's metadata; the relationship-end multiplicities that the
        /// deletion and parent walks test come from this model.
        /// </summary>
        public override global::System.Data.Metadata.Edm.MetadataWorkspace MetadataWorkspace
        {
            get
            {
                return base.MetadataWorkspace;
            }
        }

        /// <summary>
        /// Returns the base wrapper's container name without change.
        /// </summary>
        public override string DefaultContainerName
        {
            get
            {
                return base.DefaultContainerName;
            }
        }

        /// <summary>
        /// Calls the base wrapper with no extra steps. The child marking that DeleteObject does
        /// happens at delete time, not here, so only dependents that were tracked when DeleteObject
        /// ran are included.
        /// </summary>
        public override int SaveChanges()
        {
            return base.SaveChanges();
        
            
        }

        #endregion
        #region IObjectContext Restore

        /// <summary>
        /// Every set below is the inner context's own set, so queries and adds through the wrapper
        /// act on the same tracked data.
        /// </summary>
        public global::System.Data.Objects.IObjectSet<TBottomLocation> TBottomLocationSet { get { return this.Context.TBottomLocationSet; } }
    	/// <summary>
    	/// Each set getter casts base.Context on every read and returns the inner context's object,
    	/// so the wrapper has no per-set cache to refresh.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<TTestAof> TTestAofSet { get { return this.Context.TTestAofSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestAof4pt> TTestAof4ptSet { get { return this.Context.TTestAof4ptSet; } }
    	public global::System.Data.Objects.IObjectSet<TLogNameAlias> TLogNameAliasSet { get { return this.Context.TLogNameAliasSet; } }
    	public global::System.Data.Objects.IObjectSet<LogAlias> LogAliasSet { get { return this.Context.LogAliasSet; } }
    	public global::System.Data.Objects.IObjectSet<LogNameAlias> LogNameAliasSet { get { return this.Context.LogNameAliasSet; } }
    	/// <summary>
    	/// Calling DeleteObject on a set like this one goes straight to the inner context and
    	/// bypasses the wrapper's DeleteObject, so tracked dependent records are not marked first.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<Borehole> BoreholeSet { get { return this.Context.BoreholeSet; } }
    	public global::System.Data.Objects.IObjectSet<SharedName> SharedNameSet { get { return this.Context.SharedNameSet; } }
    	public global::System.Data.Objects.IObjectSet<Namespace> NamespaceSet { get { return this.Context.NamespaceSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionVolumeCumulative> ProductionVolumeCumulativeSet { get { return this.Context.ProductionVolumeCumulativeSet; } }
    	/// <summary>
    	/// The wrapper does not intercept AddObject on these sets, so nothing here calls SetNextID
    	/// or ReserveRangeOfIds for entities added through a set.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<Well> WellSet { get { return this.Context.WellSet; } }
    	public global::System.Data.Objects.IObjectSet<Forecast> ForecastSet { get { return this.Context.ForecastSet; } }
    	public global::System.Data.Objects.IObjectSet<ForecastSegment> ForecastSegmentSet { get { return this.Context.ForecastSegmentSet; } }
    	public global::System.Data.Objects.IObjectSet<Volume> VolumeSet { get { return this.Context.VolumeSet; } }
    	public global::System.Data.Objects.IObjectSet<VolumePolygon> VolumePolygonSet { get { return this.Context.VolumePolygonSet; } }
    	public global::System.Data.Objects.IObjectSet<VolumeLayerResult> VolumeLayerResultSet { get { return this.Context.VolumeLayerResultSet; } }
    	public global::System.Data.Objects.IObjectSet<VolumeLayerProperty> VolumeLayerPropertySet { get { return this.Context.VolumeLayerPropertySet; } }
    	public global::System.Data.Objects.IObjectSet<VolumeLayer> VolumeLayerSet { get { return this.Context.VolumeLayerSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoCase> EcoCaseSet { get { return this.Context.EcoCaseSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoScenario> EcoScenarioSet { get { return this.Context.EcoScenarioSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoProductPrice> EcoProductPriceSet { get { return this.Context.EcoProductPriceSet; } }
    	public global::System.Data.Objects.IObjectSet<ObjectLink> ObjectLinkSet { get { return this.Context.ObjectLinkSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionEntity> ProductionEntitySet { get { return this.Context.ProductionEntitySet; } }
    	public global::System.Data.Objects.IObjectSet<ProducingField> ProducingFieldSet { get { return this.Context.ProducingFieldSet; } }
    	public global::System.Data.Objects.IObjectSet<Symbol> SymbolSet { get { return this.Context.SymbolSet; } }
    	public global::System.Data.Objects.IObjectSet<AuditUser> AuditUserSet { get { return this.Context.AuditUserSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoAmountConstraint> EcoAmountConstraintSet { get { return this.Context.EcoAmountConstraintSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoCapex> EcoCapexSet { get { return this.Context.EcoCapexSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoCapexAmortize> EcoCapexAmortizeSet { get { return this.Context.EcoCapexAmortizeSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoCapexDepreciate> EcoCapexDepreciateSet { get { return this.Context.EcoCapexDepreciateSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoInterestConstraint> EcoInterestConstraintSet { get { return this.Context.EcoInterestConstraintSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoOpex> EcoOpexSet { get { return this.Context.EcoOpexSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoProductInterest> EcoProductInterestSet { get { return this.Context.EcoProductInterestSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoProductProduction> EcoProductProductionSet { get { return this.Context.EcoProductProductionSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoScenarioResult> EcoScenarioResultSet { get { return this.Context.EcoScenarioResultSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoTax> EcoTaxSet { get { return this.Context.EcoTaxSet; } }
    	public global::System.Data.Objects.IObjectSet<EcoTaxConstraint> EcoTaxConstraintSet { get { return this.Context.EcoTaxConstraintSet; } }
    	public global::System.Data.Objects.IObjectSet<WellVis> WellVisSet { get { return this.Context.WellVisSet; } }
    	public global::System.Data.Objects.IObjectSet<Survey> SurveySet { get { return this.Context.SurveySet; } }
    	public global::System.Data.Objects.IObjectSet<SurveyData2D> SurveyData2DSet { get { return this.Context.SurveyData2DSet; } }
    	public global::System.Data.Objects.IObjectSet<SurveyData3D> SurveyData3DSet { get { return this.Context.SurveyData3DSet; } }
    	public global::System.Data.Objects.IObjectSet<SurveyDetails> SurveyDetailsSet { get { return this.Context.SurveyDetailsSet; } }
    	public global::System.Data.Objects.IObjectSet<SurveyDetails2> SurveyDetails2Set { get { return this.Context.SurveyDetails2Set; } }
    	public global::System.Data.Objects.IObjectSet<SeismicType> SeismicTypeSet { get { return this.Context.SeismicTypeSet; } }
    	public global::System.Data.Objects.IObjectSet<Culture> CultureSet { get { return this.Context.CultureSet; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData1> SeismicData1Set { get { return this.Context.SeismicData1Set; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData2> SeismicData2Set { get { return this.Context.SeismicData2Set; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData3> SeismicData3Set { get { return this.Context.SeismicData3Set; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData4> SeismicData4Set { get { return this.Context.SeismicData4Set; } }
    	/// <summary>
    	/// Detaching through a set's own Detach skips the StartTracking call that the wrapper's
    	/// Detach makes afterwards.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<AuthoredName> AuthoredNameSet { get { return this.Context.AuthoredNameSet; } }
    	public global::System.Data.Objects.IObjectSet<DisplayInfo> DisplayInfoSet { get { return this.Context.DisplayInfoSet; } }
    	public global::System.Data.Objects.IObjectSet<FormationTopName> FormationTopNameSet { get { return this.Context.FormationTopNameSet; } }
    	public global::System.Data.Objects.IObjectSet<SurfacePick> SurfacePickSet { get { return this.Context.SurfacePickSet; } }
    	public global::System.Data.Objects.IObjectSet<DeviationSurvey> DeviationSurveySet { get { return this.Context.DeviationSurveySet; } }
    	public global::System.Data.Objects.IObjectSet<ActiveDeviation> ActiveDeviationSet { get { return this.Context.ActiveDeviationSet; } }
    	public global::System.Data.Objects.IObjectSet<TimeDepthData> TimeDepthDataSet { get { return this.Context.TimeDepthDataSet; } }
    	public global::System.Data.Objects.IObjectSet<LogData> LogDataSet { get { return this.Context.LogDataSet; } }
    	public global::System.Data.Objects.IObjectSet<ForecastTemplate> ForecastTemplateSet { get { return this.Context.ForecastTemplateSet; } }
    	public global::System.Data.Objects.IObjectSet<Geophone> GeophoneSet { get { return this.Context.GeophoneSet; } }
    	public global::System.Data.Objects.IObjectSet<TForecast> TForecastSet { get { return this.Context.TForecastSet; } }
    	public global::System.Data.Objects.IObjectSet<TForecastTemplate> TForecastTemplateSet { get { return this.Context.TForecastTemplateSet; } }
    	public global::System.Data.Objects.IObjectSet<TVolume> TVolumeSet { get { return this.Context.TVolumeSet; } }
    	public global::System.Data.Objects.IObjectSet<TEcoCase> TEcoCaseSet { get { return this.Context.TEcoCaseSet; } }
    	/// <summary>
    	/// Attaching through a set goes directly to the inner context; ApplyChanges on the wrapper
    	/// is the separate route for bringing in an entity's recorded edits.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<BaseManagerObject> BaseManagerObjectSet { get { return this.Context.BaseManagerObjectSet; } }
    	public global::System.Data.Objects.IObjectSet<Grid> GridSet { get { return this.Context.GridSet; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData2D> SeismicData2DSet { get { return this.Context.SeismicData2DSet; } }
    	public global::System.Data.Objects.IObjectSet<SeismicLine2D> SeismicLine2DSet { get { return this.Context.SeismicLine2DSet; } }
    	public global::System.Data.Objects.IObjectSet<Fault> FaultSet { get { return this.Context.FaultSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultPolygon> FaultPolygonSet { get { return this.Context.FaultPolygonSet; } }
    	public global::System.Data.Objects.IObjectSet<VendorKey> VendorKeySet { get { return this.Context.VendorKeySet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionHeader> CompletionHeaderSet { get { return this.Context.CompletionHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<TCompletionHeader> TCompletionHeaderSet { get { return this.Context.TCompletionHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<SeismicSurvey3D> SeismicSurvey3DSet { get { return this.Context.SeismicSurvey3DSet; } }
    	/// <summary>
    	/// A set is IQueryable, so a LINQ query over it runs through the inner context's query
    	/// provider when it is enumerated, not when the property is read.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<AbsObj> AbsObjSet { get { return this.Context.AbsObjSet; } }
    	public global::System.Data.Objects.IObjectSet<AbsObjAttrib> AbsObjAttribSet { get { return this.Context.AbsObjAttribSet; } }
    	public global::System.Data.Objects.IObjectSet<AbsObjAVString> AbsObjAVStringSet { get { return this.Context.AbsObjAVStringSet; } }
    	public global::System.Data.Objects.IObjectSet<AbsObjHeader> AbsObjHeaderSet { get { return this.Context.AbsObjHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<Surface> SurfaceSet { get { return this.Context.SurfaceSet; } }
    	public global::System.Data.Objects.IObjectSet<Zone> ZoneSet { get { return this.Context.ZoneSet; } }
    	public global::System.Data.Objects.IObjectSet<ZoneAttributeDefinition> ZoneAttributeDefinitionSet { get { return this.Context.ZoneAttributeDefinitionSet; } }
    	public global::System.Data.Objects.IObjectSet<ZoneInterval> ZoneIntervalSet { get { return this.Context.ZoneIntervalSet; } }
    	public global::System.Data.Objects.IObjectSet<ZoneAttributeFloat> ZoneAttributeFloatSet { get { return this.Context.ZoneAttributeFloatSet; } }
    	public global::System.Data.Objects.IObjectSet<TZone> TZoneSet { get { return this.Context.TZoneSet; } }
    	public global::System.Data.Objects.IObjectSet<TZoneIntervalAV2> TZoneIntervalAV2Set { get { return this.Context.TZoneIntervalAV2Set; } }
    	public global::System.Data.Objects.IObjectSet<ZoneAttributeDate> ZoneAttributeDateSet { get { return this.Context.ZoneAttributeDateSet; } }
    	public global::System.Data.Objects.IObjectSet<ZoneAttributeText> ZoneAttributeTextSet { get { return this.Context.ZoneAttributeTextSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeNoteText> BoreholeNoteTextSet { get { return this.Context.BoreholeNoteTextSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeNoteAttribute> BoreholeNoteAttributeSet { get { return this.Context.BoreholeNoteAttributeSet; } }
    	public global::System.Data.Objects.IObjectSet<CoordinateSystem> CoordinateSystemSet { get { return this.Context.CoordinateSystemSet; } }
    	public global::System.Data.Objects.IObjectSet<WellFootage> WellFootageSet { get { return this.Context.WellFootageSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellFootage> TWellFootageSet { get { return this.Context.TWellFootageSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeFootage> BoreholeFootageSet { get { return this.Context.BoreholeFootageSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeLandingFootage> BoreholeLandingFootageSet { get { return this.Context.BoreholeLandingFootageSet; } }
    	public global::System.Data.Objects.IObjectSet<WellLocation> WellLocationSet { get { return this.Context.WellLocationSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestHeader> TTestHeaderSet { get { return this.Context.TTestHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestOfInitialPotentialOrProduction> TTestOfInitialPotentialOrProductionSet { get { return this.Context.TTestOfInitialPotentialOrProductionSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestPerforation> TTestPerforationSet { get { return this.Context.TTestPerforationSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestTreatment> TTestTreatmentSet { get { return this.Context.TTestTreatmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellTexas> TWellTexasSet { get { return this.Context.TWellTexasSet; } }
    	public global::System.Data.Objects.IObjectSet<WellTexas> WellTexasSet { get { return this.Context.WellTexasSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeTexas> BoreholeTexasSet { get { return this.Context.BoreholeTexasSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestFormation> TTestFormationSet { get { return this.Context.TTestFormationSet; } }
    	public global::System.Data.Objects.IObjectSet<TestFormation> TestFormationSet { get { return this.Context.TestFormationSet; } }
    	public global::System.Data.Objects.IObjectSet<TestAof> TestAofSet { get { return this.Context.TestAofSet; } }
    	public global::System.Data.Objects.IObjectSet<TestAof4Point> TestAof4PointSet { get { return this.Context.TestAof4PointSet; } }
    	public global::System.Data.Objects.IObjectSet<TestPipeRecovery> TestPipeRecoverySet { get { return this.Context.TestPipeRecoverySet; } }
    	public global::System.Data.Objects.IObjectSet<TestMaterialsToSurface> TestMaterialsToSurfaceSet { get { return this.Context.TestMaterialsToSurfaceSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellTownshipRange> TWellTownshipRangeSet { get { return this.Context.TWellTownshipRangeSet; } }
    	public global::System.Data.Objects.IObjectSet<WellTownshipRange> WellTownshipRangeSet { get { return this.Context.WellTownshipRangeSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeTownshipRange> BoreholeTownshipRangeSet { get { return this.Context.BoreholeTownshipRangeSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellOffshore> TWellOffshoreSet { get { return this.Context.TWellOffshoreSet; } }
    	public global::System.Data.Objects.IObjectSet<WellOffshore> WellOffshoreSet { get { return this.Context.WellOffshoreSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeOffshore> BoreholeOffshoreSet { get { return this.Context.BoreholeOffshoreSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreRecoveryOperation> CoreRecoveryOperationSet { get { return this.Context.CoreRecoveryOperationSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreDescription> CoreDescriptionSet { get { return this.Context.CoreDescriptionSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestMonthlyProduction> TTestMonthlyProductionSet { get { return this.Context.TTestMonthlyProductionSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestSurfacePressure> TTestSurfacePressureSet { get { return this.Context.TTestSurfacePressureSet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionSqueeze> CompletionSqueezeSet { get { return this.Context.CompletionSqueezeSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionDispositionHistory> ProductionDispositionHistorySet { get { return this.Context.ProductionDispositionHistorySet; } }
    	public global::System.Data.Objects.IObjectSet<TCompletionTubing> TCompletionTubingSet { get { return this.Context.TCompletionTubingSet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionTubing> CompletionTubingSet { get { return this.Context.CompletionTubingSet; } }
    	public global::System.Data.Objects.IObjectSet<TCompletionPerf> TCompletionPerfSet { get { return this.Context.TCompletionPerfSet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionPerf> CompletionPerfSet { get { return this.Context.CompletionPerfSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillCasing> DrillCasingSet { get { return this.Context.DrillCasingSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillLiner> DrillLinerSet { get { return this.Context.DrillLinerSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillMudReport> DrillMudReportSet { get { return this.Context.DrillMudReportSet; } }
    	public global::System.Data.Objects.IObjectSet<BottomLocationEvent> BottomLocationEventSet { get { return this.Context.BottomLocationEventSet; } }
    	public global::System.Data.Objects.IObjectSet<TProductionVolumeHistory> TProductionVolumeHistorySet { get { return this.Context.TProductionVolumeHistorySet; } }
    	public global::System.Data.Objects.IObjectSet<TTubingEquipment> TTubingEquipmentSet { get { return this.Context.TTubingEquipmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TubingEquipment> TubingEquipmentSet { get { return this.Context.TubingEquipmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TCompletionPacker> TCompletionPackerSet { get { return this.Context.TCompletionPackerSet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionPacker> CompletionPackerSet { get { return this.Context.CompletionPackerSet; } }
    	public global::System.Data.Objects.IObjectSet<LogTemplate> LogTemplateSet { get { return this.Context.LogTemplateSet; } }
    	public global::System.Data.Objects.IObjectSet<TLogTemplate> TLogTemplateSet { get { return this.Context.TLogTemplateSet; } }
    	public global::System.Data.Objects.IObjectSet<PreferedLogTemplate> PreferedLogTemplateSet { get { return this.Context.PreferedLogTemplateSet; } }
    	public global::System.Data.Objects.IObjectSet<TPointSetAttributes> TPointSetAttributesSet { get { return this.Context.TPointSetAttributesSet; } }
    	public global::System.Data.Objects.IObjectSet<PointSetAttributes> PointSetAttributesSet { get { return this.Context.PointSetAttributesSet; } }
    	public global::System.Data.Objects.IObjectSet<TControlPointSet> TControlPointSetSet { get { return this.Context.TControlPointSetSet; } }
    	public global::System.Data.Objects.IObjectSet<Horizon> HorizonSet { get { return this.Context.HorizonSet; } }
    	public global::System.Data.Objects.IObjectSet<FormationTopPick> FormationTopPickSet { get { return this.Context.FormationTopPickSet; } }
    	public global::System.Data.Objects.IObjectSet<SeismicData3D> SeismicData3DSet { get { return this.Context.SeismicData3DSet; } }
    	public global::System.Data.Objects.IObjectSet<DatumShift> DatumShiftSet { get { return this.Context.DatumShiftSet; } }
    	public global::System.Data.Objects.IObjectSet<DatumShiftDetail> DatumShiftDetailSet { get { return this.Context.DatumShiftDetailSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillObjective> DrillObjectiveSet { get { return this.Context.DrillObjectiveSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillLog> DrillLogSet { get { return this.Context.DrillLogSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillShow> DrillShowSet { get { return this.Context.DrillShowSet; } }
    	public global::System.Data.Objects.IObjectSet<DrillLostCirculation> DrillLostCirculationSet { get { return this.Context.DrillLostCirculationSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeRemark> BoreholeRemarkSet { get { return this.Context.BoreholeRemarkSet; } }
    	public global::System.Data.Objects.IObjectSet<TComment> TCommentSet { get { return this.Context.TCommentSet; } }
    	public global::System.Data.Objects.IObjectSet<WellPlan> WellPlanSet { get { return this.Context.WellPlanSet; } }
    	public global::System.Data.Objects.IObjectSet<WellPlanPoint> WellPlanPointSet { get { return this.Context.WellPlanPointSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultCutName> FaultCutNameSet { get { return this.Context.FaultCutNameSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultCutPick> FaultCutPickSet { get { return this.Context.FaultCutPickSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellPlanPoint> TWellPlanPointSet { get { return this.Context.TWellPlanPointSet; } }
    	public global::System.Data.Objects.IObjectSet<County> CountySet { get { return this.Context.CountySet; } }
    	public global::System.Data.Objects.IObjectSet<Source> SourceSet { get { return this.Context.SourceSet; } }
    	public global::System.Data.Objects.IObjectSet<State> StateSet { get { return this.Context.StateSet; } }
    	public global::System.Data.Objects.IObjectSet<Country> CountrySet { get { return this.Context.CountrySet; } }
    	public global::System.Data.Objects.IObjectSet<Unit> UnitSet { get { return this.Context.UnitSet; } }
    	public global::System.Data.Objects.IObjectSet<TestBottomHolePressure> TestBottomHolePressureSet { get { return this.Context.TestBottomHolePressureSet; } }
    	public global::System.Data.Objects.IObjectSet<ControlPointSet3D> ControlPointSet3DSet { get { return this.Context.ControlPointSet3DSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreAnalysis> CoreAnalysisSet { get { return this.Context.CoreAnalysisSet; } }
    	public global::System.Data.Objects.IObjectSet<CompletionTreatment> CompletionTreatmentSet { get { return this.Context.CompletionTreatmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellNEandOhio> TWellNEandOhioSet { get { return this.Context.TWellNEandOhioSet; } }
    	public global::System.Data.Objects.IObjectSet<WellNEandOhio> WellNEandOhioSet { get { return this.Context.WellNEandOhioSet; } }
    	public global::System.Data.Objects.IObjectSet<BoreholeNEandOhio> BoreholeNEandOhioSet { get { return this.Context.BoreholeNEandOhioSet; } }
    	public global::System.Data.Objects.IObjectSet<TTestBottomHolePressure> TTestBottomHolePressureSet { get { return this.Context.TTestBottomHolePressureSet; } }
    	public global::System.Data.Objects.IObjectSet<TestSurfacePressure> TestSurfacePressureSet { get { return this.Context.TestSurfacePressureSet; } }
    	public global::System.Data.Objects.IObjectSet<LogType> LogTypeSet { get { return this.Context.LogTypeSet; } }
    	public global::System.Data.Objects.IObjectSet<LogCurveName> LogCurveNameSet { get { return this.Context.LogCurveNameSet; } }
    	public global::System.Data.Objects.IObjectSet<Folder> FolderSet { get { return this.Context.FolderSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogSection> RasterLogSectionSet { get { return this.Context.RasterLogSectionSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogFile> RasterLogFileSet { get { return this.Context.RasterLogFileSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogDepthCalibration> RasterLogDepthCalibrationSet { get { return this.Context.RasterLogDepthCalibrationSet; } }
    	public global::System.Data.Objects.IObjectSet<TRasterLogTrack> TRasterLogTrackSet { get { return this.Context.TRasterLogTrackSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogTrack> RasterLogTrackSet { get { return this.Context.RasterLogTrackSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalName> IntervalNameSet { get { return this.Context.IntervalNameSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalRecord> IntervalRecordSet { get { return this.Context.IntervalRecordSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalRuleGroup> IntervalRuleGroupSet { get { return this.Context.IntervalRuleGroupSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleGroup> RuleGroupSet { get { return this.Context.RuleGroupSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleFeature> RuleFeatureSet { get { return this.Context.RuleFeatureSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleElement> RuleElementSet { get { return this.Context.RuleElementSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalAttribute> IntervalAttributeSet { get { return this.Context.IntervalAttributeSet; } }
    	public global::System.Data.Objects.IObjectSet<DisplayAttribute> DisplayAttributeSet { get { return this.Context.DisplayAttributeSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleTextSetting> RuleTextSettingSet { get { return this.Context.RuleTextSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<RulePatternSetting> RulePatternSettingSet { get { return this.Context.RulePatternSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleSymbolSetting> RuleSymbolSettingSet { get { return this.Context.RuleSymbolSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<RuleLineSetting> RuleLineSettingSet { get { return this.Context.RuleLineSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalNumericValue> IntervalNumericValueSet { get { return this.Context.IntervalNumericValueSet; } }
    	public global::System.Data.Objects.IObjectSet<TIntervalDateTimeValue> TIntervalDateTimeValueSet { get { return this.Context.TIntervalDateTimeValueSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalTimeValue> IntervalTimeValueSet { get { return this.Context.IntervalTimeValueSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalDateTimeValue> IntervalDateTimeValueSet { get { return this.Context.IntervalDateTimeValueSet; } }
    	public global::System.Data.Objects.IObjectSet<IntervalTextValue> IntervalTextValueSet { get { return this.Context.IntervalTextValueSet; } }
    	public global::System.Data.Objects.IObjectSet<TZoneAttributeDefinition> TZoneAttributeDefinitionSet { get { return this.Context.TZoneAttributeDefinitionSet; } }
    	public global::System.Data.Objects.IObjectSet<ProducingReservoir> ProducingReservoirSet { get { return this.Context.ProducingReservoirSet; } }
    	/// <summary>
    	/// This set and SharedNameSet are both exposed, each typed by its own element type, so a
    	/// query over one is not a query over the other.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<SharedNameBase> SharedNameBaseSet { get { return this.Context.SharedNameBaseSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionFlowHistory> ProductionFlowHistorySet { get { return this.Context.ProductionFlowHistorySet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogName> RasterLogNameSet { get { return this.Context.RasterLogNameSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionVolumeHistory> ProductionVolumeHistorySet { get { return this.Context.ProductionVolumeHistorySet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionImportedCumulative> ProductionImportedCumulativeSet { get { return this.Context.ProductionImportedCumulativeSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionCumulativeCustomized> ProductionCumulativeCustomizedSet { get { return this.Context.ProductionCumulativeCustomizedSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionCumulativeTotal> ProductionCumulativeTotalSet { get { return this.Context.ProductionCumulativeTotalSet; } }
    	public global::System.Data.Objects.IObjectSet<PickedIntervalName> PickedIntervalNameSet { get { return this.Context.PickedIntervalNameSet; } }
    	public global::System.Data.Objects.IObjectSet<PickedInterval> PickedIntervalSet { get { return this.Context.PickedIntervalSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreFormation> CoreFormationSet { get { return this.Context.CoreFormationSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreSampleAnalysis> CoreSampleAnalysisSet { get { return this.Context.CoreSampleAnalysisSet; } }
    	public global::System.Data.Objects.IObjectSet<CompositeLogName> CompositeLogNameSet { get { return this.Context.CompositeLogNameSet; } }
    	public global::System.Data.Objects.IObjectSet<CoreSampleDescription> CoreSampleDescriptionSet { get { return this.Context.CoreSampleDescriptionSet; } }
    	public global::System.Data.Objects.IObjectSet<CompositeLogAttribute> CompositeLogAttributeSet { get { return this.Context.CompositeLogAttributeSet; } }
    	public global::System.Data.Objects.IObjectSet<CompositeLogInterval> CompositeLogIntervalSet { get { return this.Context.CompositeLogIntervalSet; } }
    	public global::System.Data.Objects.IObjectSet<FormationTestHeader> FormationTestHeaderSet { get { return this.Context.FormationTestHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<ProductionTestHeader> ProductionTestHeaderSet { get { return this.Context.ProductionTestHeaderSet; } }
    	public global::System.Data.Objects.IObjectSet<TestMonthlyProduction> TestMonthlyProductionSet { get { return this.Context.TestMonthlyProductionSet; } }
    	public global::System.Data.Objects.IObjectSet<TestInitialPotential> TestInitialPotentialSet { get { return this.Context.TestInitialPotentialSet; } }
    	public global::System.Data.Objects.IObjectSet<TestInitialPotentialPerforation> TestInitialPotentialPerforationSet { get { return this.Context.TestInitialPotentialPerforationSet; } }
    	public global::System.Data.Objects.IObjectSet<TestProduction> TestProductionSet { get { return this.Context.TestProductionSet; } }
    	public global::System.Data.Objects.IObjectSet<TestInitialPotentialTreatment> TestInitialPotentialTreatmentSet { get { return this.Context.TestInitialPotentialTreatmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TestProductionTreatment> TestProductionTreatmentSet { get { return this.Context.TestProductionTreatmentSet; } }
    	public global::System.Data.Objects.IObjectSet<TestProductionPerforation> TestProductionPerforationSet { get { return this.Context.TestProductionPerforationSet; } }
    	public global::System.Data.Objects.IObjectSet<Synthetic> SyntheticSet { get { return this.Context.SyntheticSet; } }
    	public global::System.Data.Objects.IObjectSet<TSynthetic> TSyntheticSet { get { return this.Context.TSyntheticSet; } }
    	public global::System.Data.Objects.IObjectSet<Contour> ContourSet { get { return this.Context.ContourSet; } }
    	public global::System.Data.Objects.IObjectSet<WellSubset> WellSubsetSet { get { return this.Context.WellSubsetSet; } }
    	public global::System.Data.Objects.IObjectSet<FormationTopAlias> FormationTopAliasSet { get { return this.Context.FormationTopAliasSet; } }
    	public global::System.Data.Objects.IObjectSet<WellSubsetSpatial> WellSubsetSpatialSet { get { return this.Context.WellSubsetSpatialSet; } }
    	public global::System.Data.Objects.IObjectSet<TWellSubset> TWellSubsetSet { get { return this.Context.TWellSubsetSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogAlias> RasterLogAliasSet { get { return this.Context.RasterLogAliasSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogNameAlias> RasterLogNameAliasSet { get { return this.Context.RasterLogNameAliasSet; } }
    	public global::System.Data.Objects.IObjectSet<LineSetting> LineSettingSet { get { return this.Context.LineSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<SymbolSetting> SymbolSettingSet { get { return this.Context.SymbolSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultPolyline> FaultPolylineSet { get { return this.Context.FaultPolylineSet; } }
    	public global::System.Data.Objects.IObjectSet<RasterLogAliasParam> RasterLogAliasParamSet { get { return this.Context.RasterLogAliasParamSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultPolylineName> FaultPolylineNameSet { get { return this.Context.FaultPolylineNameSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultPolylineSubSet> FaultPolylineSubSetSet { get { return this.Context.FaultPolylineSubSetSet; } }
    	public global::System.Data.Objects.IObjectSet<FaultPolylineSubSetSetting> FaultPolylineSubSetSettingSet { get { return this.Context.FaultPolylineSubSetSettingSet; } }
    	public global::System.Data.Objects.IObjectSet<Geobody> GeobodySet { get { return this.Context.GeobodySet; } }
    	/// <summary>
    	/// Every set comes from whichever IKingdomContext was passed to the constructor, and none
    	/// of these getters depend on IsReal.
    	/// </summary>
    	public global::System.Data.Objects.IObjectSet<GeobodyAttribute> GeobodyAttributeSet { get { return this.Context.GeobodyAttributeSet; } }
        #endregion
    }
}

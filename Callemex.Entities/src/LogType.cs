/*
 * Represents a stored log type record as a tracked entity that owns two child lists, LogCurveNames
 * and RasterLogNames, and presents itself as a shared name through ISharedName. Each list is built
 * lazily from the matching list in the record the first time it is read. After that, its own fixup
 * handler keeps it in step: additions push the child's record into the parent record and point the
 * child's LogType here, removals undo both, and each step is reported to the change tracker.
 * Unlike the SharedNameBase types, this type does not write its name space into the record; it
 * returns it as a constant through the interface.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The log type entity over the stored LogType, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class LogType : CallemexEntity, ISharedName
    {
        /// <summary>
        /// Typed record for this entity; both child lists and TypeIdValue read and write through
        /// it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.LogType PocoInstance;

        public LogType()
        {
            InitializeNewEntity();
        }

        internal LogType(GARRALIN.Kingdom.POCO.LogType poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LogType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogType, GARRALIN.Kingdom.POCO.LogType, TResult>(kingdomQueryable as IKingdomQueryable<LogType>, originalExpression as Expression<Func<LogType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogType, GARRALIN.Kingdom.POCO.LogType, TEntity>(kingdomQueryable as IKingdomQueryable<LogType>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            // Hands the record to the base class through the common record interface.
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "LogTypeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<LogCurveName> _logCurveNames;

        [DataMember]
        internal TrackableCollection<LogCurveName> LogCurveNames
        {
            get
            {
                if (_logCurveNames == null)
                {
                    _logCurveNames = new TrackableCollection<LogCurveName>();
                    foreach (var item in PocoInstance.LogCurveNames)
                    {
                        // GetOrCreateEntity wraps each child record in its entity. The handler is
                        // not attached yet, so these adds change nothing in the record.
                        _logCurveNames.Add(item.GetOrCreateEntity<LogCurveName>());
                    }

                    _logCurveNames.CollectionChanged += FixupLogCurveNames;
                }

                return _logCurveNames;
            }
        }

        private void FixupLogCurveNames(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the handler does nothing, so the record lists and the tracker
            // are left as deserialization sets them.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LogCurveName item in e.NewItems)
                {
                    PocoInstance.LogCurveNames.Add(item.PocoInstance);
                    // Sets the back reference so that the curve name reports this log type as its
                    // owner.
                    item.LogType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "LogCurveNames");
                }
            }

            if (e.OldItems != null)
            {
                foreach (LogCurveName item in e.OldItems)
                {
                    PocoInstance.LogCurveNames.Remove(item.PocoInstance);
                    // Clears the back reference only when it still points here, so a curve name
                    // already given another log type keeps it.
                    if (ReferenceEquals(item.LogType, this))
                    {
                        item.LogType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "LogCurveNames");
                }
            }
        }

        private TrackableCollection<RasterLogName> _rasterLogNames;

        [DataMember]
        internal TrackableCollection<RasterLogName> RasterLogNames
        {
            get
            {
                if (_rasterLogNames == null)
                {
                    _rasterLogNames = new TrackableCollection<RasterLogName>();
                    foreach (var item in PocoInstance.RasterLogNames)
                    {
                        _rasterLogNames.Add(item.GetOrCreateEntity<RasterLogName>());
                    }

                    // Attached after the initial fill for the same reason as LogCurveNames:
                    // subscribing earlier would push each loaded record back into the record's
                    // list.
                    _rasterLogNames.CollectionChanged += FixupRasterLogNames;
                }

                return _rasterLogNames;
            }
        }

        private void FixupRasterLogNames(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (RasterLogName item in e.NewItems)
                {
                    PocoInstance.RasterLogNames.Add(item.PocoInstance);
                    item.LogType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "RasterLogNames");
                }
            }

            if (e.OldItems != null)
            {
                foreach (RasterLogName item in e.OldItems)
                {
                    // Removal reverses addition: the child record leaves this record's list before
                    // the back reference is checked.
                    PocoInstance.RasterLogNames.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.LogType, this))
                    {
                        item.LogType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "RasterLogNames");
                }
            }
        }

        [DataMember]
        public int? TypeIdValue
        {
            get { return GetPropertyValue("TypeIdValue", PocoInstance.TypeIdValue); }
            // A nullable id handled as a plain value; with no reset callback, no navigation
            // property is cleared when it changes.
            set { ValidateIntNonReferenceIdProperty("TypeIdValue", TypeIdValue, value, PocoInstance.TypeIdValue, p => PocoInstance.TypeIdValue = p); }
        }

        internal void ValidateEntity()
        {
        }

        string ISharedName.NamespaceName
        {
            // Explicit implementation, so the name space is visible only through an ISharedName
            // reference and not as a member of LogType itself.
            get { return "LogType"; }
        }
    }
}

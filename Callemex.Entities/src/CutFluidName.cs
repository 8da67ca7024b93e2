/*
 * Represents a CutFluidName entry of the shared name table together with the CoreAnalysis records
 * that point to it. The entity-side collection is built lazily from the stored record's
 * collection. After that, each add or remove on it is mirrored into the stored collection and sets
 * or clears the back link on the analysis. Each add or remove is also reported to change tracking.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the CutFluidName name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class CutFluidName : SharedNameBase
    {
        internal static string _NameSpaceCondition = "CutFluidName";

        public CutFluidName()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// The as cast yields a null PocoInstance for a record of another name space type, while
        /// BaseInitialize still gets the record as passed.
        /// </summary>
        internal CutFluidName(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.CutFluidName;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CutFluidName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// New rows, with Id zero or below, get the CutFluidName name space; loaded rows are left
        /// alone.
        /// </summary>
        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CutFluidName, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<CutFluidName>, originalExpression as Expression<Func<CutFluidName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CutFluidName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<CutFluidName>, null, currentAuthorId);
        }

        private TrackableCollection<CoreAnalysis> _coreAnalysis;

        [DataMember]
        internal TrackableCollection<CoreAnalysis> CoreAnalysis
        {
            // The change handler is attached only after the loop, so filling the collection from
            // stored items does not add them to the stored collection again or touch change
            // tracking.
            get
            {
                if (_coreAnalysis == null)
                {
                    _coreAnalysis = new TrackableCollection<CoreAnalysis>();
                    foreach (var item in PocoInstanceCutFluidName.CoreAnalysis)
                    {
                        _coreAnalysis.Add(item.GetOrCreateEntity<CoreAnalysis>());
                    }

                    _coreAnalysis.CollectionChanged += FixupCoreAnalysis;
                }

                return _coreAnalysis;
            }
        }

        /// <summary>
        /// Skipped while deserializing. For adds, the stored analysis joins the stored collection
        /// and its CutFluidName is set to this entry. For removes, the stored analysis leaves, and
        /// its link is cleared only when it still points here, so an analysis already moved to
        /// another name keeps that link.
        /// </summary>
        private void FixupCoreAnalysis(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreAnalysis item in e.NewItems)
                {
                    PocoInstanceCutFluidName.CoreAnalysis.Add(item.PocoInstance);
                    item.CutFluidName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreAnalysis");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreAnalysis item in e.OldItems)
                {
                    PocoInstanceCutFluidName.CoreAnalysis.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CutFluidName, this))
                    {
                        item.CutFluidName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreAnalysis");
                }
            }
        }

        /// <summary>
        /// The stored record narrowed by an as cast; it is null when the record is of another type.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CutFluidName PocoInstanceCutFluidName
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.CutFluidName; }
        }
    }
}

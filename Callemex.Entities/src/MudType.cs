/*
 * Ties the MudType name space of the shared name table to a tracked entity that also owns a list
 * of drill mud reports. Construction either creates a record marked Added or wraps a loaded one as
 * Unchanged. CustomInitialization writes the name space only into records with an Id of zero or
 * below. DrillMudReports is filled from the record on first read; after that, FixupDrillMudReports
 * copies each add or remove into the record's list, maintains each report's MudType link and
 * informs the change tracker.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the MudType name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class MudType : SharedNameBase
    {
        /// <summary>
        /// Written as NameSpaceName into new records so that they land in this slice of the shared
        /// table.
        /// </summary>
        internal static string _NameSpaceCondition = "MudType";

        public MudType()
        {
            InitializeNewEntity();
        }

        internal MudType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.MudType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.MudType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal override void CustomInitialization()
        {
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<MudType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<MudType>, originalExpression as Expression<Func<MudType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<MudType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<MudType>, null, currentAuthorId);
        }

        private TrackableCollection<DrillMudReport> _drillMudReports;

        [DataMember]
        internal TrackableCollection<DrillMudReport> DrillMudReports
        {
            get
            {
                if (_drillMudReports == null)
                {
                    _drillMudReports = new TrackableCollection<DrillMudReport>();
                    foreach (var item in PocoInstanceMudType.DrillMudReports)
                    {
                        _drillMudReports.Add(item.GetOrCreateEntity<DrillMudReport>());
                    }

                    // The handler is attached only after the loop. Attaching it first would make
                    // each loaded report add its record again to the list it came from.
                    _drillMudReports.CollectionChanged += FixupDrillMudReports;
                }

                return _drillMudReports;
            }
        }

        private void FixupDrillMudReports(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillMudReport item in e.NewItems)
                {
                    PocoInstanceMudType.DrillMudReports.Add(item.PocoInstance);
                    // A report added here is pointed at this mud type, so the list and the
                    // report's own link agree.
                    item.MudType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillMudReports");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillMudReport item in e.OldItems)
                {
                    PocoInstanceMudType.DrillMudReports.Remove(item.PocoInstance);
                    // Skips clearing when the report's MudType is already another object, so a
                    // report moved between mud types stays attached to its new one.
                    if (ReferenceEquals(item.MudType, this))
                    {
                        item.MudType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillMudReports");
                }
            }
        }

        internal GARRALIN.Kingdom.POCO.MudType PocoInstanceMudType
        {
            // Typed view of the shared record; the as cast yields null when the record is not a
            // MudType record.
            get { return PocoInstance as GARRALIN.Kingdom.POCO.MudType; }
        }
    }
}

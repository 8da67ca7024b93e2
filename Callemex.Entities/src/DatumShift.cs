/*
 * Wraps a stored DatumShift record that holds a source datum code, a target datum code and a
 * collection of DatumShiftDetail entities. The details collection is built lazily from the stored
 * record. A change handler then keeps the two collections in step, sets each detail's DatumShift
 * back link and informs change tracking. ValidDatumGCCode checks that both datum codes are
 * present.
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
    /// The datum shift entity over the stored DatumShift, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DatumShift : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.DatumShift PocoInstance;

        public DatumShift()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a loaded record as Unchanged with no pending operation.
        /// </summary>
        internal DatumShift(GARRALIN.Kingdom.POCO.DatumShift poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Gives a new entity a fresh record, started as Added with the Create option.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DatumShift();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts turn a queryable or expression over another entity type into null; the next
        /// overload passes null as the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DatumShift, GARRALIN.Kingdom.POCO.DatumShift, TResult>(kingdomQueryable as IKingdomQueryable<DatumShift>, originalExpression as Expression<Func<DatumShift, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DatumShift, GARRALIN.Kingdom.POCO.DatumShift, TEntity>(kingdomQueryable as IKingdomQueryable<DatumShift>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "DatumShiftSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private TrackableCollection<DatumShiftDetail> _internalDatumShiftDetails;

        [DataMember]
        internal TrackableCollection<DatumShiftDetail> InternalDatumShiftDetails
        {
            get
            {
                // Built once from the stored details, each wrapped by GetOrCreateEntity; the
                // handler is attached after the fill so the initial adds are not written back to
                // the stored collection.
                if (_internalDatumShiftDetails == null)
                {
                    _internalDatumShiftDetails = new TrackableCollection<DatumShiftDetail>();
                    foreach (var item in PocoInstance.InternalDatumShiftDetails)
                    {
                        _internalDatumShiftDetails.Add(item.GetOrCreateEntity<DatumShiftDetail>());
                    }

                    _internalDatumShiftDetails.CollectionChanged += FixupInternalDatumShiftDetails;
                }

                return _internalDatumShiftDetails;
            }
        }

        /// <summary>
        /// Skipped while deserializing. Each added detail is put into the stored collection and
        /// pointed at this shift. Each removed detail is taken out, and its link is cleared only if
        /// it still points here, so a detail reassigned to another shift keeps its new owner.
        /// </summary>
        private void FixupInternalDatumShiftDetails(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DatumShiftDetail item in e.NewItems)
                {
                    PocoInstance.InternalDatumShiftDetails.Add(item.PocoInstance);
                    item.DatumShift = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "InternalDatumShiftDetails");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DatumShiftDetail item in e.OldItems)
                {
                    PocoInstance.InternalDatumShiftDetails.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.DatumShift, this))
                    {
                        item.DatumShift = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "InternalDatumShiftDetails");
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// A datum shift goes from one datum to another, so both datum codes must be given.
        /// </summary>
        internal void ValidDatumGCCode()
        {
            // Blank counts as missing: null, empty and whitespace-only codes all fail. The source
            // is checked first, so when both codes are blank only the source is reported.
            if (string.IsNullOrWhiteSpace(SourceDatumGCCode))
            {
                // The message is the CannotBeNull resource, formatted with the current culture and
                // the property name.
                throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNull, "SourceDatumGCCode"));
            }

            if (string.IsNullOrWhiteSpace(TargetDatumGCCode))
            {
                throw new System.IO.InvalidDataException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Callemex.Properties.Resources.CannotBeNull, "TargetDatumGCCode"));
            }
        }

        [DataMember]
        public string SourceDatumGCCode
        {
            get { return GetPropertyValue("SourceDatumGCCode", PocoInstance.SourceDatumGCCode); }
            // Writes go through ValidateStringProperty, which gets the current value, the new
            // value, the stored value and a delegate that stores the new code.
            set { ValidateStringProperty("SourceDatumGCCode", SourceDatumGCCode, value, PocoInstance.SourceDatumGCCode, true, 0, false, p => PocoInstance.SourceDatumGCCode = p); }
        }

        [DataMember]
        public string TargetDatumGCCode
        {
            get { return GetPropertyValue("TargetDatumGCCode", PocoInstance.TargetDatumGCCode); }
            set { ValidateStringProperty("TargetDatumGCCode", TargetDatumGCCode, value, PocoInstance.TargetDatumGCCode, true, 0, false, p => PocoInstance.TargetDatumGCCode = p); }
        }
    }
}

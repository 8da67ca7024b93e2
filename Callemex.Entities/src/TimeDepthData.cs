/*
 * Wraps a stored time-depth POCO in a tracked entity that links to one borehole through a nullable
 * id. The borehole link keeps both sides in step. It removes this entity from the old borehole's
 * TimeDepthDatas, adds it to the new one's, and copies the new borehole's Id. Setting an id that
 * differs from the loaded borehole's Id clears the borehole.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The time depth data entity over the stored TimeDepthData, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class TimeDepthData : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Both constructors set it before any property reads
        /// it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TimeDepthData PocoInstance;

        public TimeDepthData()
        {
            InitializeNewEntity();
        }

        internal TimeDepthData(GARRALIN.Kingdom.POCO.TimeDepthData poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TimeDepthData();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TimeDepthData, GARRALIN.Kingdom.POCO.TimeDepthData, TResult>(kingdomQueryable as IKingdomQueryable<TimeDepthData>, originalExpression as Expression<Func<TimeDepthData, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TimeDepthData, GARRALIN.Kingdom.POCO.TimeDepthData, TEntity>(kingdomQueryable as IKingdomQueryable<TimeDepthData>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TimeDepthDataSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Borehole wrapper cache. It is filled from the POCO's borehole on the first read while
        /// empty.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // A null assignment always passes, so clearing the borehole re-runs the fixup even
                // when none was set.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The POCO is cleared first so that the fixup's read of Borehole cannot lazily
                    // reload the old borehole.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Keeps both sides of the link. Example: moving from borehole 2 to borehole 6 removes this
        /// entity from 2's TimeDepthDatas, adds it to 6's, and sets BoreholeId to 6.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TimeDepthDatas.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops a second copy when the borehole's list already holds
                // this entity.
                if (!Borehole.TimeDepthDatas.Contains(this))
                {
                    Borehole.TimeDepthDatas.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        /// <summary>
        /// Nullable, and read through GetNullableIdValue. Setting Borehole to null leaves this id
        /// at its previous value.
        /// </summary>
        [DataMember]
        public int? BoreholeId
        {
            get { return GetNullableIdValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateNullableIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Reset callback for the nullable id. It clears the borehole when the borehole's Id
        /// differs from the new id. Because this goes through the setter, it also removes this
        /// entity from that borehole's TimeDepthDatas.
        /// </summary>
        private void ResetBorehole(int? newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        internal void ValidateEntity()
        {
        }
    }
}

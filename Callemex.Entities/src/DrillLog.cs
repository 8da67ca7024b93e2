/*
 * Wraps a stored drill-log POCO as a tracked entity that belongs to one borehole and holds
 * optional dates, depths, point counts and drilling measurements. The borehole is held both as a
 * lazily built wrapper and as BoreholeId. Setting the wrapper moves the log between boreholes'
 * DrillLogs collections and copies the Id; setting the id drops a loaded wrapper whose Id differs.
 * Every other value is read from and written to the POCO through the base class's typed helpers.
 * Static helpers create id-only entities marked deleted.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The drill log entity over the stored DrillLog, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class DrillLog : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        /// <summary>
        /// The stored object behind every property. The constructors set it before BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.DrillLog PocoInstance;

        /// <summary>
        /// A new log gets a fresh POCO and is registered as Added with the Create option.
        /// </summary>
        public DrillLog()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a loaded POCO as Unchanged with no CRUD option.
        /// </summary>
        internal DrillLog(GARRALIN.Kingdom.POCO.DrillLog poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.DrillLog();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null when the types are not DrillLog, and that null is passed on
        /// unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillLog, GARRALIN.Kingdom.POCO.DrillLog, TResult>(kingdomQueryable as IKingdomQueryable<DrillLog>, originalExpression as Expression<Func<DrillLog, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<DrillLog, GARRALIN.Kingdom.POCO.DrillLog, TEntity>(kingdomQueryable as IKingdomQueryable<DrillLog>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "DrillLogSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Wrapped on the first read only. Afterwards the cached field is returned even if
                // the POCO's link changes.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Null assignments always pass this check, so clearing re-runs the fixup and the
                // notification.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The POCO is written before the fixup so the getter it calls reflects the new
                    // link and does not re-wrap the old one.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // The log leaves the old borehole's DrillLogs before it joins the new one, so it
                // appears in only one borehole's list.
                previousValue.DrillLogs.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.DrillLogs.Contains(this))
                {
                    Borehole.DrillLogs.Add(this);
                }

                // This write goes through the BoreholeId setter. Its reset callback finds the same
                // Id and keeps the borehole: attaching borehole 42 gives BoreholeId 42 and no
                // reset. Clearing the borehole skips this, leaving the old BoreholeId in place.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // The POCO is written only by the lambda passed to the check, and an id change reaches
            // the wrapper through ResetBorehole.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // For example, with Borehole.Id 42, setting BoreholeId to 9 sets Borehole to null, and
            // that setter removes this log from borehole 42's DrillLogs. Setting it to 42, or
            // having no loaded borehole, does nothing.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment); }
            set { ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 0, false, p => PocoInstance.Comment = p); }
        }

        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, p => PocoInstance.EndDate = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        [DataMember]
        public int? KickDepthNumberOfPoints
        {
            get { return GetPropertyValue("KickDepthNumberOfPoints", PocoInstance.KickDepthNumberOfPoints); }
            // Point counts use the same integer helper as plain ids, but without a reset callback,
            // since no link depends on them.
            set { ValidateIntNonReferenceIdProperty("KickDepthNumberOfPoints", KickDepthNumberOfPoints, value, PocoInstance.KickDepthNumberOfPoints, p => PocoInstance.KickDepthNumberOfPoints = p); }
        }

        [DataMember]
        public int? NumberOfPoints
        {
            get { return GetPropertyValue("NumberOfPoints", PocoInstance.NumberOfPoints); }
            set { ValidateIntNonReferenceIdProperty("NumberOfPoints", NumberOfPoints, value, PocoInstance.NumberOfPoints, p => PocoInstance.NumberOfPoints = p); }
        }

        [DataMember]
        public double? PenetrationRate
        {
            get { return GetPropertyValue("PenetrationRate", PocoInstance.PenetrationRate); }
            set { ValidateNullableDoubleProperty(false, "PenetrationRate", PenetrationRate, value, PocoInstance.PenetrationRate, p => PocoInstance.PenetrationRate = p); }
        }

        [DataMember]
        public double? RPM
        {
            get { return GetPropertyValue("RPM", PocoInstance.RPM); }
            set { ValidateNullableDoubleProperty(false, "RPM", RPM, value, PocoInstance.RPM, p => PocoInstance.RPM = p); }
        }

        [DataMember]
        public double? StandardPipePressure
        {
            get { return GetPropertyValue("StandardPipePressure", PocoInstance.StandardPipePressure); }
            set { ValidateNullableDoubleProperty(false, "StandardPipePressure", StandardPipePressure, value, PocoInstance.StandardPipePressure, p => PocoInstance.StandardPipePressure = p); }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, p => PocoInstance.StartDate = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary); }
            set { ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 0, false, p => PocoInstance.Summary = p); }
        }

        [DataMember]
        public double? WeightOnBit
        {
            get { return GetPropertyValue("WeightOnBit", PocoInstance.WeightOnBit); }
            set { ValidateNullableDoubleProperty(false, "WeightOnBit", WeightOnBit, value, PocoInstance.WeightOnBit, p => PocoInstance.WeightOnBit = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection.
            if (ids == null)
            {
                return entities;
            }

            // Each id gives its own entity, in order; duplicate ids such as [3, 3] give two
            // entities.
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static DrillLog CreateEntityAsDeleted(int id)
        {
            // Made through the public constructor, so it starts with a fresh POCO as Added. The Id
            // is then set and MarkAsDeleted is called. The borehole link stays unset.
            var entity = new DrillLog { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

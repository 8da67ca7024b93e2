/*
 * Defines the scalar and navigation properties of a partial Borehole entity that wraps a plain
 * object held in PocoInstance, reading every value from it and writing changes back into it.
 * Scalar getters pass the property name and the stored POCO value to a base-class accessor.
 * Setters pass the name, the current value, the new value, the raw POCO value and a private
 * SetPoco helper to a type-specific Validate method on the base class. Id setters for references
 * also pass a Reset callback, which drops a cached navigation object whose Id no longer matches.
 * Collection navigations are built lazily from the POCO collections, and reference navigations
 * wrap the POCO reference on first read.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Callemex.Data.Objects;

namespace Callemex.Entities
{
    public partial class Borehole : CallemexEntity , Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        /// <summary>
        /// Clears the cached PreviousOperator navigation when an incoming Id no longer matches it,
        /// so the reference and its Id cannot point at different rows; it follows the same rule as
        /// the other Reset methods in this file.
        /// </summary>
        private void ResetPreviousOperator(int? newValue)
        {
            // While the entity is being deserialized, Ids and references arrive in no fixed order,
            // so a reference restored earlier must not be discarded by an Id that is assigned
            // afterwards.
            if (IsDeserializing)
                return;

             // For example, a reference with Id 5 and a new value of 8 is cleared because 5 is
             // positive. A reference with Id 0 or below is cleared only when newValue.IsNull()
             // returns false, so such a reference survives an Id being set to null. A matching Id
             // leaves the reference untouched.
             if (PreviousOperator != null && PreviousOperator.Id != newValue)
                 // Reset reference navigation only if the current reference is stale.
                 if (PreviousOperator.Id > 0 || !newValue.IsNull())
                     PreviousOperator = null;
        }

        #region Scalar Properties
        /// <summary>
        /// Id of the original operator; the DisplayName attribute gives it a readable label, and
        /// its setter keeps the OriginalOperator navigation consistent through
        /// ResetOriginalOperator.
        /// </summary>
        [DisplayName("Original Operator")]
        [DataMember]
        public int? OriginalOperatorId
        {
            // GetNullableIdValue receives both the property name and the raw POCO value, so any
            // substitution the base class makes for this Id happens here rather than in
            // PocoInstance.
            get { return GetNullableIdValue("OriginalOperatorId", this.PocoInstance.OriginalOperatorId); }
            set
            {
               // The two empty lambdas fill callback slots that this property leaves unused, while
               // the last lambda hands the new Id to ResetOriginalOperator. Writing PocoInstance
               // happens only through SetPocoOriginalOperatorId, passed here as a delegate.
               this.ValidateNullableIntReferenceIdProperty("OriginalOperatorId", this.OriginalOperatorId, value, this.PocoInstance.OriginalOperatorId, SetPocoOriginalOperatorId, newValue => {}, () => {}, (newValue) => ResetOriginalOperator(newValue));
            }
        }
        /// <summary>
        /// Delegate target that the base-class Validate method calls to store an accepted value; it
        /// writes PocoInstance directly and runs no checks of its own.
        /// </summary>
        private void SetPocoOriginalOperatorId(int? newValue)
        {
            this.PocoInstance.OriginalOperatorId = newValue;
        }

        /// <summary>
        /// Same staleness rule as ResetPreviousOperator, applied to OriginalOperator: the reference
        /// is cleared when its Id differs from newValue, unless its Id is not positive and
        /// newValue.IsNull() is true.
        /// </summary>
        private void ResetOriginalOperator(int? newValue)
        {
            if (IsDeserializing)
                return;

             if (OriginalOperator != null && OriginalOperator.Id != newValue)
                 // Reset reference navigation only if the current reference is stale.
                 if (OriginalOperator.Id > 0 || !newValue.IsNull())
                     OriginalOperator = null;
        }
        /// <summary>
        /// Foreign Id of the producing formation, paired with the ProducingFormation navigation
        /// that ResetProducingFormation clears when the two disagree.
        /// </summary>
        [DataMember]
        public int? ProducingFormationId
        {
            get { return GetNullableIdValue("ProducingFormationId", this.PocoInstance.ProducingFormationId); }
            set
            {
               this.ValidateNullableIntReferenceIdProperty("ProducingFormationId", this.ProducingFormationId, value, this.PocoInstance.ProducingFormationId, SetPocoProducingFormationId, newValue => {}, () => {}, (newValue) => ResetProducingFormation(newValue));
            }
        }
        private void SetPocoProducingFormationId(int? newValue)
        {
            this.PocoInstance.ProducingFormationId = newValue;
        }

        /// <summary>
        /// Called from the ProducingFormationId setter; deserialization skips it, so Ids and
        /// references restored in any order stay as they were loaded.
        /// </summary>
        private void ResetProducingFormation(int? newValue)
        {
            if (IsDeserializing)
                return;

             if (ProducingFormation != null && ProducingFormation.Id != newValue)
                 // Reset reference navigation only if the current reference is stale.
                 if (ProducingFormation.Id > 0 || !newValue.IsNull())
                     ProducingFormation = null;
        }
        /// <summary>
        /// Nullable coordinate; like the other doubles in this file, it passes false as the first
        /// argument of ValidateNullableDoubleProperty and has no reset or change callback.
        /// </summary>
        [DataMember]
        public double? LandingLocation_X
        {
            get { return this.GetPropertyValue("LandingLocation_X", this.PocoInstance.LandingLocation_X); }
            set
            {
               // The current value is read through the LandingLocation_X getter, not from
               // PocoInstance, so the comparison uses whatever GetPropertyValue returns for this
               // property.
               this.ValidateNullableDoubleProperty(false, "LandingLocation_X", this.LandingLocation_X, value, this.PocoInstance.LandingLocation_X, SetPocoLandingLocation_X, (newValue) => {}, () => {});
            }
        }
        private void SetPocoLandingLocation_X(double? newValue)
        {
            this.PocoInstance.LandingLocation_X = newValue;
        }
        [DataMember]
        public double? LandingLocation_Y
        {
            get { return this.GetPropertyValue("LandingLocation_Y", this.PocoInstance.LandingLocation_Y); }
            set
            {
               this.ValidateNullableDoubleProperty(false, "LandingLocation_Y", this.LandingLocation_Y, value, this.PocoInstance.LandingLocation_Y, SetPocoLandingLocation_Y, (newValue) => {}, () => {});
            }
        }
        private void SetPocoLandingLocation_Y(double? newValue)
        {
            this.PocoInstance.LandingLocation_Y = newValue;
        }
        [DataMember]
        public double? LandingLocation_Lat
        {
            get { return this.GetPropertyValue("LandingLocation_Lat", this.PocoInstance.LandingLocation_Lat); }
            set
            {
               this.ValidateNullableDoubleProperty(false, "LandingLocation_Lat", this.LandingLocation_Lat, value, this.PocoInstance.LandingLocation_Lat, SetPocoLandingLocation_Lat, (newValue) => {}, () => {});
            }
        }
        private void SetPocoLandingLocation_Lat(double? newValue)
        {
            this.PocoInstance.LandingLocation_Lat = newValue;
        }
        [DataMember]
        public double? LandingLocation_Long
        {
            get { return this.GetPropertyValue("LandingLocation_Long", this.PocoInstance.LandingLocation_Long); }
            set
            {
               this.ValidateNullableDoubleProperty(false, "LandingLocation_Long", this.LandingLocation_Long, value, this.PocoInstance.LandingLocation_Long, SetPocoLandingLocation_Long, (newValue) => {}, () => {});
            }
        }
        private void SetPocoLandingLocation_Long(double? newValue)
        {
            this.PocoInstance.LandingLocation_Long = newValue;
        }
        /// <summary>
        /// String properties here all pass the same trailing arguments (true, 255, false) to
        /// ValidateStringProperty, so a change to the limit for one column must be made in each
        /// setter separately.
        /// </summary>
        [DataMember]
        public string AlternateUWI
        {
            get { return this.GetPropertyValue("AlternateUWI", this.PocoInstance.AlternateUWI); }
            set
            {
               // Both the current and the raw POCO value are passed, so the base method gets the
               // value as the getter reports it and as it is stored.
               this.ValidateStringProperty("AlternateUWI", this.AlternateUWI, value, this.PocoInstance.AlternateUWI, true, 255, false, SetPocoAlternateUWI, (newValue) => {}, () => {});
            }
        }
        private void SetPocoAlternateUWI(string newValue)
        {
            this.PocoInstance.AlternateUWI = newValue;
        }
        [DataMember]
        public string ProducingFormationSource
        {
            get { return this.GetPropertyValue("ProducingFormationSource", this.PocoInstance.ProducingFormationSource); }
            set
            {
               this.ValidateStringProperty("ProducingFormationSource", this.ProducingFormationSource, value, this.PocoInstance.ProducingFormationSource, true, 255, false, SetPocoProducingFormationSource, (newValue) => {}, () => {});
            }
        }
        private void SetPocoProducingFormationSource(string newValue)
        {
            this.PocoInstance.ProducingFormationSource = newValue;
        }
        [DataMember]
        public string HoleDirection
        {
            get { return this.GetPropertyValue("HoleDirection", this.PocoInstance.HoleDirection); }
            set
            {
               this.ValidateStringProperty("HoleDirection", this.HoleDirection, value, this.PocoInstance.HoleDirection, true, 255, false, SetPocoHoleDirection, (newValue) => {}, () => {});
            }
        }
        private void SetPocoHoleDirection(string newValue)
        {
            this.PocoInstance.HoleDirection = newValue;
        }
        /// <summary>
        /// Date properties go through ValidateDateTimeProperty with the same layout of arguments as
        /// the other scalars and no extra callbacks.
        /// </summary>
        [DataMember]
        public DateTime? PermitDate
        {
            get { return this.GetPropertyValue("PermitDate", this.PocoInstance.PermitDate); }
            set
            {
               this.ValidateDateTimeProperty("PermitDate", this.PermitDate, value, this.PocoInstance.PermitDate, SetPocoPermitDate, (newValue) => {}, () => {});
            }
        }
        private void SetPocoPermitDate(DateTime? newValue)
        {
            this.PocoInstance.PermitDate = newValue;
        }
        [DataMember]
        public DateTime? CompletionDate
        {
            get { return this.GetPropertyValue("CompletionDate", this.PocoInstance.CompletionDate); }
            set
            {
               this.ValidateDateTimeProperty("CompletionDate", this.CompletionDate, value, this.PocoInstance.CompletionDate, SetPocoCompletionDate, (newValue) => {}, () => {});
            }
        }
        private void SetPocoCompletionDate(DateTime? newValue)
        {
            this.PocoInstance.CompletionDate = newValue;
        }
        [DataMember]
        public DateTime? RigDate
        {
            get { return this.GetPropertyValue("RigDate", this.PocoInstance.RigDate); }
            set
            {
               this.ValidateDateTimeProperty("RigDate", this.RigDate, value, this.PocoInstance.RigDate, SetPocoRigDate, (newValue) => {}, () => {});
            }
        }
        private void SetPocoRigDate(DateTime? newValue)
        {
            this.PocoInstance.RigDate = newValue;
        }
        [DataMember]
        public DateTime? AbandonmentDate
        {
            get { return this.GetPropertyValue("AbandonmentDate", this.PocoInstance.AbandonmentDate); }
            set
            {
               this.ValidateDateTimeProperty("AbandonmentDate", this.AbandonmentDate, value, this.PocoInstance.AbandonmentDate, SetPocoAbandonmentDate, (newValue) => {}, () => {});
            }
        }
        private void SetPocoAbandonmentDate(DateTime? newValue)
        {
            this.PocoInstance.AbandonmentDate = newValue;
        }
        /// <summary>
        /// WaterDepth has the same signature as the landing coordinates, including the leading
        /// false flag.
        /// </summary>
        [DataMember]
        public double? WaterDepth
        {
            get { return this.GetPropertyValue("WaterDepth", this.PocoInstance.WaterDepth); }
            set
            {
               this.ValidateNullableDoubleProperty(false, "WaterDepth", this.WaterDepth, value, this.PocoInstance.WaterDepth, SetPocoWaterDepth, (newValue) => {}, () => {});
            }
        }
        private void SetPocoWaterDepth(double? newValue)
        {
            this.PocoInstance.WaterDepth = newValue;
        }
        /// <summary>
        /// Audit Id of the creating user; unlike the operator and formation Ids, it passes no Reset
        /// callback, so setting it never clears a navigation object.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", this.PocoInstance.CreateById); }
            // The internal setter limits writes to code in this assembly, so callers outside it
            // can read this audit value but cannot assign it.
            internal set
            {
               this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, newValue => {}, () => {});
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        /// <summary>
        /// Audit Id of the last modifying user, with the same internal setter and non-reference
        /// validation as CreateById.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById); }
            internal set
            {
               this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => {}, () => {});
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Lazily wraps each item of the POCO ActiveDeviations collection in its entity through
        /// GetOrCreateEntity; after the first read, this getter returns the cached collection and
        /// does not look at the POCO collection again.
        /// </summary>
        [DataMember]
        public TrackableCollection<ActiveDeviation> ActiveDeviations
        {
            get
            {
                // A null field is the only trigger for building the collection, so every read
                // after the first returns the same instance.
                if (_activeDeviations == null)
                {
                    _activeDeviations = new TrackableCollection<ActiveDeviation>();
                    // Items are copied in the order the POCO collection enumerates them.
                    foreach (var item in this.PocoInstance.ActiveDeviations)
                    {
                        _activeDeviations.Add(item.GetOrCreateEntity<ActiveDeviation>());
                    }
                    // The handler is attached only after the loop, so the initial Adds do not run
                    // FixupActiveDeviations; only later changes made through this collection do.
                    _activeDeviations.CollectionChanged += FixupActiveDeviations;
                }
                return _activeDeviations;
            }
        }
        /// <summary>
        /// Built the same way as ActiveDeviations: filled from PocoInstance.DeviationSurveys first,
        /// then subscribed to FixupDeviationSurveys.
        /// </summary>
        [DataMember]
        public TrackableCollection<DeviationSurvey> DeviationSurveys
        {
            get
            {
                if (_deviationSurveys == null)
                {
                    _deviationSurveys = new TrackableCollection<DeviationSurvey>();
                    foreach (var item in this.PocoInstance.DeviationSurveys)
                    {
                        _deviationSurveys.Add(item.GetOrCreateEntity<DeviationSurvey>());
                    }
                    _deviationSurveys.CollectionChanged += FixupDeviationSurveys;
                }
                return _deviationSurveys;
            }
        }
        /// <summary>
        /// Same lazy pattern for time-depth data, with FixupTimeDepthDatas attached after the
        /// collection is filled.
        /// </summary>
        [DataMember]
        public TrackableCollection<TimeDepthData> TimeDepthDatas
        {
            get
            {
                if (_timeDepthDatas == null)
                {
                    _timeDepthDatas = new TrackableCollection<TimeDepthData>();
                    foreach (var item in this.PocoInstance.TimeDepthDatas)
                    {
                        _timeDepthDatas.Add(item.GetOrCreateEntity<TimeDepthData>());
                    }
                    _timeDepthDatas.CollectionChanged += FixupTimeDepthDatas;
                }
                return _timeDepthDatas;
            }
        }
        /// <summary>
        /// Same lazy pattern for log data; the first read enumerates PocoInstance.LogDatas in full.
        /// </summary>
        [DataMember]
        public TrackableCollection<LogData> LogDatas
        {
            get
            {
                if (_logDatas == null)
                {
                    _logDatas = new TrackableCollection<LogData>();
                    foreach (var item in this.PocoInstance.LogDatas)
                    {
                        _logDatas.Add(item.GetOrCreateEntity<LogData>());
                    }
                    _logDatas.CollectionChanged += FixupLogDatas;
                }
                return _logDatas;
            }
        }
        /// <summary>
        /// Reference navigation that wraps PocoInstance.Symbol on first read; the setter keeps the
        /// wrapper and the POCO reference in step.
        /// </summary>
        [DataMember]
        public Symbol Symbol
        {
            get
            {
                // When the cached field is empty and the POCO reference is null, the getter
                // returns null without creating anything. A cached field that is already set is
                // returned as it is.
                if ((_symbol == null) && (this.PocoInstance.Symbol != null))
                {
                    _symbol = this.PocoInstance.Symbol.GetOrCreateEntity<Symbol>();
                }
                return _symbol;
            }
            set
            {
                // Assigning null always takes this branch, even when Symbol is already null, so a
                // null assignment still runs FixupSymbol and raises the change notification.
                // Calling the getter here also loads _symbol before previousValue is read.
                if ((this.Symbol != value) || (value == null))
                {
                    // The old wrapper is captured before the field is overwritten so FixupSymbol
                    // can detach it.
                    var previousValue = this._symbol;
                    this._symbol = value;
                    // The POCO reference is updated along with the wrapper; without this line the
                    // change would stay in the entity and never reach PocoInstance.
                    this.PocoInstance.Symbol = value == null ? null : value.PocoInstance;
                    // FixupSymbol runs after both the wrapper and the POCO hold the new value, and
                    // OnNavigationPropertyChanged runs after it, so listeners see the state once
                    // fixup is done.
                    FixupSymbol(previousValue, skipKeys: false);
                    OnNavigationPropertyChanged("Symbol");
                }
            }
        }
        /// <summary>
        /// Same get and set pattern as Symbol, applied to PocoInstance.ProducingField and finished
        /// by FixupProducingField.
        /// </summary>
        [DataMember]
        public ProducingField ProducingField
        {
            get
            {
                if ((_producingField == null) && (this.PocoInstance.ProducingField != null))
                {
                    _producingField = this.PocoInstance.ProducingField.GetOrCreateEntity<ProducingField>();
                }
                return _producingField;
            }
            set
            {
                if ((this.ProducingField != value) || (value == null))
                {
                    var previousValue = this._producingField;
                    this._producingField = value;
                    this.PocoInstance.ProducingField = value == null ? null : value.PocoInstance;
                    FixupProducingField(previousValue, skipKeys: false);
                    OnNavigationPropertyChanged("ProducingField");
                }
            }
        }
        /// <summary>
        /// Same get and set pattern for the owning Well, including the forced branch on a null
        /// assignment.
        /// </summary>
        [DataMember]
        public Well Well
        {
            get
            {
                if ((_well == null) && (this.PocoInstance.Well != null))
                {
                    _well = this.PocoInstance.Well.GetOrCreateEntity<Well>();
                }
                return _well;
            }
            set
            {
                if ((this.Well != value) || (value == null))
                {
                    var previousValue = this._well;
                    this._well = value;
                    this.PocoInstance.Well = value == null ? null : value.PocoInstance;
                    // FixupWell is called with only the previous value, unlike FixupSymbol and
                    // FixupProducingField, which receive skipKeys: false.
                    FixupWell(previousValue);
                    OnNavigationPropertyChanged("Well");
                }
            }
        }
        /// <summary>
        /// Lazy collection of geophones, filled from PocoInstance.Geophones before FixupGeophones
        /// is attached.
        /// </summary>
        [DataMember]
        public TrackableCollection<Geophone> Geophones
        {
            get
            {
                if (_geophones == null)
                {
                    _geophones = new TrackableCollection<Geophone>();
                    foreach (var item in this.PocoInstance.Geophones)
                    {
                        _geophones.Add(item.GetOrCreateEntity<Geophone>());
                    }
                    _geophones.CollectionChanged += FixupGeophones;
                }
                return _geophones;
            }
        }
        /// <summary>
        /// Lazy collection of completion headers, built with the same fill-then-subscribe order.
        /// </summary>
        [DataMember]
        public TrackableCollection<CompletionHeader> CompletionHeaders
        {
            get
            {
                if (_completionHeaders == null)
                {
                    _completionHeaders = new TrackableCollection<CompletionHeader>();
                    foreach (var item in this.PocoInstance.CompletionHeaders)
                    {
                        _completionHeaders.Add(item.GetOrCreateEntity<CompletionHeader>());
                    }
                    _completionHeaders.CollectionChanged += FixupCompletionHeaders;
                }
                return _completionHeaders;
            }
        }
        /// <summary>
        /// Core recovery operations, built lazily from PocoInstance.CoreRecoveryOperations the same
        /// way.
        /// </summary>
        [DataMember]
        public TrackableCollection<CoreRecoveryOperation> CoreRecoveryOperations
        {
            get
            {
                if (_coreRecoveryOperations == null)
                {
                    _coreRecoveryOperations = new TrackableCollection<CoreRecoveryOperation>();
                    foreach (var item in this.PocoInstance.CoreRecoveryOperations)
                    {
                        _coreRecoveryOperations.Add(item.GetOrCreateEntity<CoreRecoveryOperation>());
                    }
                    _coreRecoveryOperations.CollectionChanged += FixupCoreRecoveryOperations;
                }
                return _coreRecoveryOperations;
            }
        }
        /// <summary>
        /// Completion tubings, cached after first read and then watched by FixupCompletionTubings.
        /// </summary>
        [DataMember]
        public TrackableCollection<CompletionTubing> CompletionTubings
        {
            get
            {
                if (_completionTubings == null)
                {
                    _completionTubings = new TrackableCollection<CompletionTubing>();
                    foreach (var item in this.PocoInstance.CompletionTubings)
                    {
                        _completionTubings.Add(item.GetOrCreateEntity<CompletionTubing>());
                    }
                    _completionTubings.CollectionChanged += FixupCompletionTubings;
                }
                return _completionTubings;
            }
        }
        /// <summary>
        /// Bottom location events, wrapped item by item with GetOrCreateEntity on first read.
        /// </summary>
        [DataMember]
        public TrackableCollection<BottomLocationEvent> BottomLocationEvents
        {
            get
            {
                if (_bottomLocationEvents == null)
                {
                    _bottomLocationEvents = new TrackableCollection<BottomLocationEvent>();
                    foreach (var item in this.PocoInstance.BottomLocationEvents)
                    {
                        _bottomLocationEvents.Add(item.GetOrCreateEntity<BottomLocationEvent>());
                    }
                    _bottomLocationEvents.CollectionChanged += FixupBottomLocationEvents;
                }
                return _bottomLocationEvents;
            }
        }
        /// <summary>
        /// Tubing equipment, following the same lazy fill and late subscription.
        /// </summary>
        [DataMember]
        public TrackableCollection<TubingEquipment> TubingEquipments
        {
            get
            {
                if (_tubingEquipments == null)
                {
                    _tubingEquipments = new TrackableCollection<TubingEquipment>();
                    foreach (var item in this.PocoInstance.TubingEquipments)
                    {
                        _tubingEquipments.Add(item.GetOrCreateEntity<TubingEquipment>());
                    }
                    _tubingEquipments.CollectionChanged += FixupTubingEquipments;
                }
                return _tubingEquipments;
            }
        }
        /// <summary>
        /// Completion packers, populated once from PocoInstance.CompletionPackers.
        /// </summary>
        [DataMember]
        public TrackableCollection<CompletionPacker> CompletionPackers
        {
            get
            {
                if (_completionPackers == null)
                {
                    _completionPackers = new TrackableCollection<CompletionPacker>();
                    foreach (var item in this.PocoInstance.CompletionPackers)
                    {
                        _completionPackers.Add(item.GetOrCreateEntity<CompletionPacker>());
                    }
                    _completionPackers.CollectionChanged += FixupCompletionPackers;
                }
                return _completionPackers;
            }
        }
        /// <summary>
        /// Formation top picks, built once, with FixupFormationTopPicks attached after the initial
        /// items are added.
        /// </summary>
        [DataMember]
        public TrackableCollection<FormationTopPick> FormationTopPicks
        {
            get
            {
                if (_formationTopPicks == null)
                {
                    _formationTopPicks = new TrackableCollection<FormationTopPick>();
                    foreach (var item in this.PocoInstance.FormationTopPicks)
                    {
                        _formationTopPicks.Add(item.GetOrCreateEntity<FormationTopPick>());
                    }
                    _formationTopPicks.CollectionChanged += FixupFormationTopPicks;
                }
                return _formationTopPicks;
            }
        }
        /// <summary>
        /// Drill logs, the last lazy collection; as in the others, items added before the handler
        /// is attached bypass FixupDrillLogs.
        /// </summary>
        [DataMember]
        public TrackableCollection<DrillLog> DrillLogs
        {
            get
            {
                if (_drillLogs == null)
                {
                    _drillLogs = new TrackableCollection<DrillLog>();
                    foreach (var item in this.PocoInstance.DrillLogs)
                    {
                        _drillLogs.Add(item.GetOrCreateEntity<DrillLog>());
                    }
                    _drillLogs.CollectionChanged += FixupDrillLogs;
                }
                return _drillLogs;
            }
        }
        #endregion
    }
}

/*
 * Holds one micro-seismic point set as a change-tracked entity: a name, reference and frac well
 * ids, reference coordinates, a time-depth id, a flag and five index columns, plus a collection of
 * PointSetHeader children. Every scalar setter runs the same sequence: skip if unchanged and
 * error-free, clear old errors, validate, record the original value, drop any attempted value,
 * store, notify. A failure instead keeps the rejected value as an attempted value with an error,
 * and getters prefer that attempted value. Header collection edits flow through
 * FixupPointSetHeaders, which keeps back-references and the tracker's add and remove log in step.
 */
namespace Callemex.Entities {
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
	using System.Runtime.Serialization;
	using System.Collections.ObjectModel;
	using System.CodeDom.Compiler;
    using System.Diagnostics;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    using Callemex.Data;
    using Callemex.Entities.Properties;

	#region Entities
	
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
    [DataContract(IsReference=true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [KnownType(typeof(PointSetHeader))]
    internal class MicroSeismicPointSet : CallemexEntity
    {
        /// <summary>
        /// Each instance gets its own poco entity object, which ICallemexPocoEntity returns as is.
        /// </summary>
        private IKingdomPocoEntity _pocoEntity = new KingdomPocoEntityBase();

        /// <summary>
        /// Does nothing beyond the field initialisers. Nullable scalars start as null, FracWellId
        /// and TimeDepthId start at 0, and the header collection stays null until PointSetHeaders
        /// is first read.
        /// </summary>
        public MicroSeismicPointSet()
        {
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return _pocoEntity; }
        }
        #region Primitive Properties

        /// <summary>
        /// Backing store for the accepted name only; a rejected value never lands here but is kept
        /// among the tracker's attempted values instead.
        /// </summary>
        private string _name;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Name
        {
            get
            {
                // Checked first so that a value the setter rejected, such as a 300-character name,
                // is what callers and bindings see, rather than the last accepted one.
                if (this.ChangeTracker.AttemptedValues.ContainsKey("Name"))
                {
                    return (string)(this.ChangeTracker.AttemptedValues["Name"]);
                }
                return _name;
            }
            set
            {
                // Compares with the getter, not _name, so a pending attempted value counts. With
                // _name "A" and a rejected long string pending, setting "A" again differs from the
                // pending string, so the setter runs and clears both the error and the attempted
                // value. The HasError test makes a repeated identical bad value run again instead
                // of being skipped.
                if (this.Name != value || this.EntityErrors.HasError("Name"))
                {
                    // Errors are cleared before validating, so only the outcome of this attempt
                    // remains recorded for Name.
                    this.EntityErrors.ClearErrors("Name");

                    try
                    {
                        // Null passes and the limit is inclusive: 255 characters are stored, while
                        // 256 throw an ArgumentException whose message is the resource format
                        // filled with "Name" and "255".
                        if (value != null && value.Length > 255)
                        {
                            throw new ArgumentException(string.Format(Resources.EntityFrameworkStringMaxLengthError, "Name", "255"));
                        }

                        // Comes after validation, so a rejected value records nothing as original,
                        // and before the assignment, so the tracker is handed the pre-edit name
                        // rather than the new one.
                        this.ChangeTracker.RecordOriginalValue("Name", _name);
                        // Drops any earlier rejected value so the getter falls back to the field
                        // assigned on the next line.
                        this.ChangeTracker.ClearAttemptedValue("Name");
                        _name = value;
                        OnPropertyChanged("Name");
                    }
                    catch (Exception ex)
                    {
                        // The rejected value is kept as an attempted value and _name is left as it
                        // was. For a 256-character name, the getter now returns those 256
                        // characters while the stored name is unchanged.
                        this.ChangeTracker.RecordAttemptedValue("Name", value);
                        AddEntityError("Name", ex);
                    }
                    finally
                    {
                        // Raised on both success and failure so anything showing validity re-reads
                        // it after every attempt that got past the change test.
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Nullable, so null is a distinct value. Lifted != treats null and null as equal but null
        /// and 0 as different, so going from null to 0 runs the setter and is recorded.
        /// </summary>
        private int? _referenceWellId;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? ReferenceWellId
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ReferenceWellId"))
                {
                    // The attempted value was stored from the same int? the setter received, so
                    // this unboxing cast matches its type; a boxed null comes back as null.
                    return (int?)(this.ChangeTracker.AttemptedValues["ReferenceWellId"]);
                }
                return _referenceWellId;
            }
            set
            {
                if (this.ReferenceWellId != value || this.EntityErrors.HasError("ReferenceWellId"))
                {
                    this.EntityErrors.ClearErrors("ReferenceWellId");

                    // No validation runs here, so the catch only receives exceptions raised by the
                    // tracker calls or by the change notification.
                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ReferenceWellId", _referenceWellId);
                        this.ChangeTracker.ClearAttemptedValue("ReferenceWellId");
                        _referenceWellId = value;
                        OnPropertyChanged("ReferenceWellId");
                    }
                    catch (Exception ex)
                    {
                        // Same recovery as for Name: the value is held as attempted, the field is
                        // untouched and the error is registered under this property's key.
                        this.ChangeTracker.RecordAttemptedValue("ReferenceWellId", value);
                        AddEntityError("ReferenceWellId", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// The coordinates use double?. NaN compares unequal to itself, so assigning NaN passes the
        /// change test every time and repeats the record-and-notify sequence.
        /// </summary>
        private double? _referenceWellX;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double? ReferenceWellX
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ReferenceWellX"))
                {
                    return (double?)(this.ChangeTracker.AttemptedValues["ReferenceWellX"]);
                }
                return _referenceWellX;
            }
            set
            {
                if (this.ReferenceWellX != value || this.EntityErrors.HasError("ReferenceWellX"))
                {
                    this.EntityErrors.ClearErrors("ReferenceWellX");

                    try
                    {
                        // The old value goes to the tracker before the field is overwritten;
                        // swapping this line with the assignment would record the new value as the
                        // original.
                        this.ChangeTracker.RecordOriginalValue("ReferenceWellX", _referenceWellX);
                        this.ChangeTracker.ClearAttemptedValue("ReferenceWellX");
                        _referenceWellX = value;
                        OnPropertyChanged("ReferenceWellX");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ReferenceWellX", value);
                        AddEntityError("ReferenceWellX", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Every tracker, error and notification call below uses the literal "ReferenceWellY". All
        /// of them must match, or the getter would miss attempted values stored under a different
        /// key.
        /// </summary>
        private double? _referenceWellY;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double? ReferenceWellY
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ReferenceWellY"))
                {
                    return (double?)(this.ChangeTracker.AttemptedValues["ReferenceWellY"]);
                }
                return _referenceWellY;
            }
            set
            {
                if (this.ReferenceWellY != value || this.EntityErrors.HasError("ReferenceWellY"))
                {
                    this.EntityErrors.ClearErrors("ReferenceWellY");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ReferenceWellY", _referenceWellY);
                        this.ChangeTracker.ClearAttemptedValue("ReferenceWellY");
                        _referenceWellY = value;
                        OnPropertyChanged("ReferenceWellY");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ReferenceWellY", value);
                        AddEntityError("ReferenceWellY", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Each coordinate is tracked on its own, so a set can hold a Z value while X and Y are
        /// still null.
        /// </summary>
        private double? _referenceWellZ;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double? ReferenceWellZ
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ReferenceWellZ"))
                {
                    return (double?)(this.ChangeTracker.AttemptedValues["ReferenceWellZ"]);
                }
                return _referenceWellZ;
            }
            set
            {
                if (this.ReferenceWellZ != value || this.EntityErrors.HasError("ReferenceWellZ"))
                {
                    this.EntityErrors.ClearErrors("ReferenceWellZ");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ReferenceWellZ", _referenceWellZ);
                        this.ChangeTracker.ClearAttemptedValue("ReferenceWellZ");
                        _referenceWellZ = value;
                        OnPropertyChanged("ReferenceWellZ");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ReferenceWellZ", value);
                        AddEntityError("ReferenceWellZ", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Non-nullable, so a new instance reads 0. Setting 0 on a fresh instance with no error is
        /// skipped by the change test and records nothing.
        /// </summary>
        private int _fracWellId;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int FracWellId
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("FracWellId"))
                {
                    // Cast to int rather than int?; this works because the setter can only have
                    // recorded a non-null int under this key.
                    return (int)(this.ChangeTracker.AttemptedValues["FracWellId"]);
                }
                return _fracWellId;
            }
            set
            {
                if (this.FracWellId != value || this.EntityErrors.HasError("FracWellId"))
                {
                    this.EntityErrors.ClearErrors("FracWellId");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("FracWellId", _fracWellId);
                        this.ChangeTracker.ClearAttemptedValue("FracWellId");
                        _fracWellId = value;
                        OnPropertyChanged("FracWellId");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("FracWellId", value);
                        AddEntityError("FracWellId", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Also non-nullable and defaulting to 0, with the same skip-when-unchanged behaviour as
        /// FracWellId.
        /// </summary>
        private int _timeDepthId;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TimeDepthId
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("TimeDepthId"))
                {
                    return (int)(this.ChangeTracker.AttemptedValues["TimeDepthId"]);
                }
                return _timeDepthId;
            }
            set
            {
                if (this.TimeDepthId != value || this.EntityErrors.HasError("TimeDepthId"))
                {
                    this.EntityErrors.ClearErrors("TimeDepthId");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("TimeDepthId", _timeDepthId);
                        this.ChangeTracker.ClearAttemptedValue("TimeDepthId");
                        _timeDepthId = value;
                        OnPropertyChanged("TimeDepthId");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("TimeDepthId", value);
                        AddEntityError("TimeDepthId", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Three states: true, false and null. Every transition between them, including null to
        /// false, passes the lifted != test and is recorded.
        /// </summary>
        private bool? _referenceWellIsFracWell;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool? ReferenceWellIsFracWell
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ReferenceWellIsFracWell"))
                {
                    return (bool?)(this.ChangeTracker.AttemptedValues["ReferenceWellIsFracWell"]);
                }
                return _referenceWellIsFracWell;
            }
            set
            {
                if (this.ReferenceWellIsFracWell != value || this.EntityErrors.HasError("ReferenceWellIsFracWell"))
                {
                    this.EntityErrors.ClearErrors("ReferenceWellIsFracWell");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ReferenceWellIsFracWell", _referenceWellIsFracWell);
                        this.ChangeTracker.ClearAttemptedValue("ReferenceWellIsFracWell");
                        _referenceWellIsFracWell = value;
                        OnPropertyChanged("ReferenceWellIsFracWell");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ReferenceWellIsFracWell", value);
                        AddEntityError("ReferenceWellIsFracWell", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// No range is enforced, so any int or null, negative numbers included, is stored as given.
        /// </summary>
        private int? _colorIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int? ColorIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ColorIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["ColorIndex"]);
                }
                return _colorIndex;
            }
            set
            {
                if (this.ColorIndex != value || this.EntityErrors.HasError("ColorIndex"))
                {
                    this.EntityErrors.ClearErrors("ColorIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ColorIndex", _colorIndex);
                        this.ChangeTracker.ClearAttemptedValue("ColorIndex");
                        _colorIndex = value;
                        OnPropertyChanged("ColorIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ColorIndex", value);
                        AddEntityError("ColorIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// Unchecked and nullable like ColorIndex, so its catch path fires only when a tracker call
        /// or a change handler throws.
        /// </summary>
        private int? _sizeIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int? SizeIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("SizeIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["SizeIndex"]);
                }
                return _sizeIndex;
            }
            set
            {
                if (this.SizeIndex != value || this.EntityErrors.HasError("SizeIndex"))
                {
                    this.EntityErrors.ClearErrors("SizeIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("SizeIndex", _sizeIndex);
                        this.ChangeTracker.ClearAttemptedValue("SizeIndex");
                        _sizeIndex = value;
                        OnPropertyChanged("SizeIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("SizeIndex", value);
                        AddEntityError("SizeIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// XIndex, YIndex, ZIndex and TimeIndex share the ColorIndex pattern exactly; only the
        /// backing field and the key string differ. Adding another index means copying a block and
        /// adding its name to PropertyName.
        /// </summary>
        private int? _xIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? XIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("XIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["XIndex"]);
                }
                return _xIndex;
            }
            set
            {
                if (this.XIndex != value || this.EntityErrors.HasError("XIndex"))
                {
                    this.EntityErrors.ClearErrors("XIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("XIndex", _xIndex);
                        this.ChangeTracker.ClearAttemptedValue("XIndex");
                        _xIndex = value;
                        OnPropertyChanged("XIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("XIndex", value);
                        AddEntityError("XIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int? _yIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? YIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("YIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["YIndex"]);
                }
                return _yIndex;
            }
            set
            {
                if (this.YIndex != value || this.EntityErrors.HasError("YIndex"))
                {
                    this.EntityErrors.ClearErrors("YIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("YIndex", _yIndex);
                        this.ChangeTracker.ClearAttemptedValue("YIndex");
                        _yIndex = value;
                        OnPropertyChanged("YIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("YIndex", value);
                        AddEntityError("YIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        private int? _zIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? ZIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("ZIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["ZIndex"]);
                }
                return _zIndex;
            }
            set
            {
                if (this.ZIndex != value || this.EntityErrors.HasError("ZIndex"))
                {
                    this.EntityErrors.ClearErrors("ZIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("ZIndex", _zIndex);
                        this.ChangeTracker.ClearAttemptedValue("ZIndex");
                        _zIndex = value;
                        OnPropertyChanged("ZIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("ZIndex", value);
                        AddEntityError("ZIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }

        /// <summary>
        /// As with the other indexes, an unchanged value with no pending error leaves the tracker
        /// and notifications untouched.
        /// </summary>
        private int? _timeIndex;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int? TimeIndex
        {
            get
            {
                if (this.ChangeTracker.AttemptedValues.ContainsKey("TimeIndex"))
                {
                    return (int?)(this.ChangeTracker.AttemptedValues["TimeIndex"]);
                }
                return _timeIndex;
            }
            set
            {
                if (this.TimeIndex != value || this.EntityErrors.HasError("TimeIndex"))
                {
                    this.EntityErrors.ClearErrors("TimeIndex");

                    try
                    {
                        this.ChangeTracker.RecordOriginalValue("TimeIndex", _timeIndex);
                        this.ChangeTracker.ClearAttemptedValue("TimeIndex");
                        _timeIndex = value;
                        OnPropertyChanged("TimeIndex");
                    }
                    catch (Exception ex)
                    {
                        this.ChangeTracker.RecordAttemptedValue("TimeIndex", value);
                        AddEntityError("TimeIndex", ex);
                    }
                    finally
                    {
                        OnPropertyChanged("IsEntityValid");
                    }
                }
            }
        }
    
    	#endregion

        #region Navigation Properties

        /// <summary>
        /// Serialized as a data member under a reference-preserving contract, so headers that point
        /// back to this set are written as references rather than as copies of it.
        /// </summary>
        private TrackableCollection<PointSetHeader> _pointSetHeaders;
        [DataMember()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public TrackableCollection<PointSetHeader> PointSetHeaders
        {
            get
            {
                // A null field is replaced with an empty collection on first read, so callers
                // never get null here, even after the setter assigned null.
                if (_pointSetHeaders == null)
                {
                    _pointSetHeaders = new TrackableCollection<PointSetHeader>();
                    // Subscribing here is what routes later Add and Remove calls into
                    // FixupPointSetHeaders; without this handler, back-references would not be
                    // set.
                    _pointSetHeaders.CollectionChanged += FixupPointSetHeaders;
                }
                return _pointSetHeaders;
            }
            set
            {
                // Assigning the same instance again is a no-op, which avoids detaching and
                // reattaching the handler.
                if (!ReferenceEquals(_pointSetHeaders, value))
                {
                    // Replacing the whole collection is refused once tracking is on, because the
                    // swap would bypass FixupPointSetHeaders and the tracker would log no
                    // additions or removals. Assign a collection before tracking starts.
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        throw new InvalidOperationException(Resources.EntityFrameworkFixupNotAllowedWithChangeTracking);
                    }
                    if (_pointSetHeaders != null)
                    {
                        // Detaches the handler from the old collection so that later edits to it
                        // no longer change this set's headers or its tracking log.
                        _pointSetHeaders.CollectionChanged -= FixupPointSetHeaders;
                    }
                    _pointSetHeaders = value;
                    if (_pointSetHeaders != null)
                    {
                        // Only the handler is attached. Items already in the assigned collection
                        // get no fixup, so their MicroSeismicPointSet back-reference stays as it
                        // was.
                        _pointSetHeaders.CollectionChanged += FixupPointSetHeaders;
                    }
                    OnNavigationPropertyChanged("PointSetHeaders");
                }
            }
        }

        #endregion

        public override string EntitySetName
        {
            get{ return "MicroSeismicPointSets";}
        }

    	#region ChangeTracking
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ClearNavigationProperties() {
            // Goes through the getter, so a null collection is created first. Whatever change
            // event Clear raises reaches FixupPointSetHeaders, which only acts on items listed in
            // NewItems or OldItems.
            PointSetHeaders.Clear();
        }
      	#endregion
        #region Association Fixup
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void FixupPointSetHeaders(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so restoring a saved set neither reassigns
            // back-references nor logs its headers as new additions.
            if (IsDeserializing)
            {
                return;
            }
    
            // NewItems and OldItems are each null-checked because an event may carry only one of
            // them; for example, an add has no OldItems.
            if (e.NewItems != null)
            {
                foreach (PointSetHeader item in e.NewItems)
                {
                    // Sets the back-reference first, so a header added here points at this set
                    // even if it pointed at another set before.
                    item.MicroSeismicPointSet = this;
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A header added to a tracked set starts tracking too, so its later edits
                        // are recorded; a header that is already tracking is left alone.
                        if (!item.ChangeTracker.ChangeTrackingEnabled)
                        {
                            item.StartTracking();
                        }
                        // Recorded only while this set is tracking, so headers added before
                        // StartTracking leave no entry.
                        this.ChangeTracker.RecordAdditionToCollectionProperties("PointSetHeaders", item);
                    }
                }
            }
            
            if (e.OldItems != null)
            {
                foreach (PointSetHeader olditem in e.OldItems)
                {
                    // Cleared only if the header still points here, so a header that has already
                    // been moved to another set keeps its new parent.
                    if (ReferenceEquals(olditem.MicroSeismicPointSet, this))
                    {
                        olditem.MicroSeismicPointSet = null;
                    }
                    if (this.ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The removal is logged even when the back-reference was left alone, since
                        // the entry concerns this set's own collection.
                        this.ChangeTracker.RecordRemovalFromCollectionProperties("PointSetHeaders", olditem);
                    }
                }
            }
        }
    	#endregion

        /// <summary>
        /// String constants for code that refers to these properties by name; each must equal the
        /// literal used inside the matching setter.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string ReferenceWellId = "ReferenceWellId";
            public const string ReferenceWellX = "ReferenceWellX";
            public const string ReferenceWellY = "ReferenceWellY";
            public const string ReferenceWellZ = "ReferenceWellZ";
            public const string FracWellId = "FracWellId";
            public const string TimeDepthId = "TimeDepthId";
            public const string ReferenceWellIsFracWell = "ReferenceWellIsFracWell";
            public const string ColorIndex = "ColorIndex";
            public const string SizeIndex = "SizeIndex";
            public const string XIndex = "XIndex";
            public const string YIndex = "YIndex";
            public const string ZIndex = "ZIndex";
            public const string TimeIndex = "TimeIndex";

            /// <summary>
            /// Holds the same 15 names in the same order as the constants above. It is a public
            /// static field holding a mutable Collection, so an Add or Remove by any caller changes
            /// it for every user. A new property needs adding both here and above.
            /// </summary>
            public static Collection<string> AllPropertyNames = new Collection<string>(new List<string>(new string[]
            {
                "Id", "Name", "ReferenceWellId", "ReferenceWellX", "ReferenceWellY", "ReferenceWellZ", "FracWellId", "TimeDepthId",
                "ReferenceWellIsFracWell", "ColorIndex", "SizeIndex", "XIndex", "YIndex", "ZIndex", "TimeIndex"
            }));
        }
    }

	#endregion


}

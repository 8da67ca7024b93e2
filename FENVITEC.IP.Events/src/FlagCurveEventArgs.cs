/*
 * Defines the queued events raised around saving a flag curve, one before the save and one after,
 * both carrying the same payload type. The payload identifies the curve either by an ICurve or by
 * name, together with a zone set, and holds an influence value plus permission and behavior flags.
 * Every flag defaults to true through the parameterless constructor, which both other constructors
 * chain to.
 */
using FENVITEC.IP.API;
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    // Modifying Fires before a save
    public class FlagCurveModifyingEvent : QueuedEvent<FlagChangeEventArgs> { }

    // Modified Fires after a save
    public class FlagCurveModifiedEvent : QueuedEvent<FlagChangeEventArgs> { }

    /// <summary>
    /// All properties have public setters, so subscribers can alter a payload after it is built.
    /// </summary>
    public class FlagChangeEventArgs
    {
        private ICurve _curve;
        private IZoneSet _zoneset;
        /// <summary>
        /// Starts at 0 and changes only through its setter.
        /// </summary>
        private float _influence;
        private string _curveName;
        private bool _isBinary;
        // Default properties
        private bool _canEdit;
        private bool _canAddFlags;
        private bool _canDeleteFlags;
        private bool _offValueIsZero;
        private bool _includeNullsInRanges;

        public ICurve Curve
        {
            get { return _curve; }
            set { _curve = value; }
        }

        public IZoneSet ZoneSet
        {
            get { return _zoneset; }
            set { _zoneset = value; }
        }

        public float Influence
        {
            get { return _influence; }
            set { _influence = value; }
        }

        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }
        /// <summary>
        /// IsBinary indicates whether the curve is a standard flag curve or a binary curve
        /// </summary>
        public bool IsBinary
        {
            get
            {
                return _isBinary;
            }
            set
            {
                _isBinary = value;
            }
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set { _canEdit = value; }
        }

        public bool CanAddFlags
        {
            get { return _canAddFlags; }
            set { _canAddFlags = value; }
        }

        public bool CanDeleteFlags
        {
            get { return _canDeleteFlags; }
            set { _canDeleteFlags = value; }
        }

        public bool OffValueIsZero
        {
            get { return _offValueIsZero; }
            set { _offValueIsZero = value; }
        }

        public bool IncludeNullsInRanges
        {
            get { return _includeNullsInRanges; }
            set { _includeNullsInRanges = value; }
        }

        /// <summary>
        /// Sets influence to 0 and turns every boolean on, so callers only need to clear the
        /// permissions they want denied.
        /// </summary>
        public FlagChangeEventArgs()
        {
            _influence = 0;
            _isBinary = true;
            _canAddFlags = true;
            _canEdit = true;
            _canDeleteFlags = true;
            _offValueIsZero = true;
            _includeNullsInRanges = true;
        }

        /// <summary>
        /// Leaves CurveName null, so payloads built here identify the curve only through Curve.
        /// </summary>
        public FlagChangeEventArgs(ICurve curve, IZoneSet zoneset)
            : this()
        {
            _curve = curve;
            _zoneset = zoneset;
        }

        /// <summary>
        /// Leaves Curve null, so the curve is identified here only by its name.
        /// </summary>
        public FlagChangeEventArgs(string curveName, IZoneSet zoneset)
            : this()
        {
            _curveName = curveName;
            _zoneset = zoneset;
        }
    }
}

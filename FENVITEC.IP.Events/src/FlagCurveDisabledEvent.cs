/*
 * Queued event whose payload names a flag curve and the value used as its disabled flag value.
 */
using PRIRORA.Common.EventAggregation;

namespace FENVITEC.IP.Events
{
    public class FlagCurveDisabledEvent : QueuedEvent<FlagDisabledEventArgs> { }

    public class FlagDisabledEventArgs
    {
        private string _curveName;
        private float _disabledFlagValue;

        public FlagDisabledEventArgs(string curveName)
        {
            _curveName = curveName;
            // Starts at -999; the property setter can replace it afterward.
            _disabledFlagValue = -999;
        }

        public string CurveName
        {
            get { return _curveName; }
            set { _curveName = value; }
        }

        public float DisabledFlagValue
        {
            get { return _disabledFlagValue; }
            set { _disabledFlagValue = value; }
        }
    }
}

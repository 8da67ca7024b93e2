/*
 * Holds one trace's shot mapping. Trace number, CDP, shotpoint, source and the
 * traces-per-shotpoint ratio are written as XML attributes, and the ratio's sign and inverse drive
 * the derived properties; repeat count, repeat index and repeat delta are left out of XML.
 */
using System;
using System.Xml.Serialization;

namespace Callemex.Segy
{
    [Serializable]
    public class ShotTrace
    {
        int _NumberSPRepeats = 1;
        double _RepeatingSPDelta = 1;
        double _tracesPerShotpoint;
        int _SPRepeatIndex = 0;

        [XmlAttribute]
        public int Trace { get; set; }
        [XmlAttribute]
        public int CDP { get; set; }
        [XmlAttribute]
        public double SP { get; set; }
        [XmlAttribute]
        public ShotTraceSource Source { get; set; }
        [XmlIgnore]
        public double ShotpointStep { get; set; }

        [XmlAttribute]
        public double TracesPerShotpoint
        {
            get { return _tracesPerShotpoint; }
            set
            {
                // Rejecting zero keeps the division in ShotpointsPerTrace defined, but a new
                // instance still holds 0 until this setter runs, so the getter below guards it.
                if (value == 0.0)
                {
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.TracesPerShotpointCannotBeZero, value));
                }
                else
                {
                    _tracesPerShotpoint = value;
                }
            }
        }

        [XmlIgnore]
        public double ShotpointsPerTrace
        {
            get
            {
                if (TracesPerShotpoint == 0)
                {
                    return 0;
                }
                // Example: 4 traces per shotpoint gives 0.25 shotpoints per trace; a negative
                // ratio gives a negative result.
                return 1 / TracesPerShotpoint;
            }
        }

        public bool IsShotpointsPerTrace
        {
            get
            {
                // This works out to 1/T² > 1, which is true only when |T| is below 1. For example,
                // T = 0.5 gives 2 / 0.5 = 4. With T = 0 it is 0/0, NaN, so false.
                return ((ShotpointsPerTrace / TracesPerShotpoint) > 1);
            }
        }

        [XmlIgnore]
        public bool IsShotpointOrderDecreasing { get { return TracesPerShotpoint < 0; } }

        [XmlIgnore]
        public int NumberSPRepeats { get { return _NumberSPRepeats; } set { _NumberSPRepeats = value; } }

        [XmlIgnore]
        public int SPRepeatIndex { get { return _SPRepeatIndex; } set { _SPRepeatIndex = value; } }

        /// <summary>
        /// Starts at 1, and only code in the same assembly can change it.
        /// </summary>
        [XmlIgnore]
        public double RepeatingSPDelta { get { return _RepeatingSPDelta; } internal set { _RepeatingSPDelta = value; } }

    }
}

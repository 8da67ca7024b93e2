/*
 * Records a segment of traces: where it starts, how many traces it holds, and the shot-point range
 * with traces per shot point, as a serializable record.
 */
using System.Globalization;

namespace Callemex.Entities
{
    [System.Serializable]
    public class IrregularShotPoint
    {
        public long TraceSequenceNumber
        {
            get;
            set;
        }

        public float ShotPointStart
        {
            get;
            set;
        }

        public float TracesPerShotPoint
        {
            get;
            set;
        }

        public long TraceIndex
        {
            get;
            set;
        }

        public long NumberOfTracesInSegment
        {
            get;
            set;
        }

        public float ShotPointEnd
        {
            get;
            set;
        }

        /// <summary>
        /// Joins the six values with colons in declaration order, using invariant culture so the
        /// text doesn't change with locale, e.g. 1:100:2:0:50:124.5.
        /// </summary>
        public override string ToString()
        {
            return TraceSequenceNumber.ToString(CultureInfo.InvariantCulture) + ":" + 
                ShotPointStart.ToString(CultureInfo.InvariantCulture) +":"+
                TracesPerShotPoint.ToString(CultureInfo.InvariantCulture)+":"+
                TraceIndex.ToString(CultureInfo.InvariantCulture)+":"+
                NumberOfTracesInSegment.ToString(CultureInfo.InvariantCulture)+":"+
                ShotPointEnd.ToString(CultureInfo.InvariantCulture);
        }
    }
}

using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    /// <summary>
    /// Flags the bad samples of the four logs to edit, one flag per depth of the interval. A null
    /// sample is bad, and so is a sample that the crossplots flag (a flag curve's non-null, non-zero
    /// value): density is seen on the neutron-density and sonic-density crossplots, neutron on the
    /// neutron-density and neutron-sonic ones, sonic on the sonic-density and neutron-sonic ones,
    /// PE on its own. Convolving the crossplots flags a log only where every crossplot given for it
    /// flags the sample, so that the log they share is the one blamed; otherwise any of them will.
    /// </summary>
    public class IsBad
    {
        private const double NullValue = -999;

        public IsBad(int numDepths)
        {
            RHOB = new bool[numDepths];
            NPHI = new bool[numDepths];
            DT = new bool[numDepths];
            PE = new bool[numDepths];
        }

        public bool[] RHOB { get; }
        public bool[] NPHI { get; }
        public bool[] DT { get; }
        public bool[] PE { get; }

        public IsBad Assess(ICurveDataIterator iterator, InputCurves inputs, bool convolveXp)
        {
            var n = 0;
            iterator.Reset();
            while (n < RHOB.Length && iterator.MoveNext())
            {
                RHOB[n] = IsNull(iterator, inputs.RHOB) || Flagged(iterator, convolveXp, inputs.XND, inputs.XSD);
                NPHI[n] = IsNull(iterator, inputs.NPHI) || Flagged(iterator, convolveXp, inputs.XND, inputs.XNS);
                DT[n] = IsNull(iterator, inputs.DT) || Flagged(iterator, convolveXp, inputs.XSD, inputs.XNS);
                PE[n] = IsNull(iterator, inputs.PE) || Flagged(iterator, convolveXp, inputs.XPE);
                n++;
            }
            return this;
        }

        private static bool IsNull(ICurveDataIterator iterator, IInputCurve curve)
        {
            return curve.GetValue(iterator) == NullValue;
        }

        private static bool Flagged(ICurveDataIterator iterator, bool all, params IInputCurve[] crossplots)
        {
            var flags = crossplots.Where(c => c.HasCurve).Select(c => c.GetValue(iterator)).Select(v => v != NullValue && v != 0).ToList();
            return flags.Count > 0 && (all ? flags.All(f => f) : flags.Any(f => f));
        }
    }
}

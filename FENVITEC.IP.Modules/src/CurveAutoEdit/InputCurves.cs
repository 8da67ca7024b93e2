using FENVITEC.IP.API;

namespace FENVITEC.IP.Modules.CurveAutoEdit
{
    /// <summary>
    /// The logs of an auto edit: the four to edit (density, neutron, sonic, photoelectric), gamma
    /// ray and deep resistivity, which every model uses, and the crossplot flags that mark bad
    /// samples seen on the neutron-density, sonic-density, neutron-sonic and PE crossplots.
    /// </summary>
    public class InputCurves
    {
        public InputCurves(ICurveDataIterator iterator, ICurve rhob, ICurve nphi, ICurve dtc, ICurve pe, ICurve gr, ICurve rdeep,
            ICurve xnd, ICurve xsd, ICurve xns, ICurve xpe, bool rdeepLog)
        {
            RHOB = new InputCurve(iterator, rhob, "RHOB", false);
            NPHI = new InputCurve(iterator, nphi, "NPHI", false);
            DT = new InputCurve(iterator, dtc, "DT", false);
            PE = new InputCurve(iterator, pe, "PE", false);
            GR = new InputCurve(iterator, gr, "GR", false);
            RDEEP = new InputCurve(iterator, rdeep, "RDEEP", rdeepLog);
            XND = new InputCurve(iterator, xnd, "XND", false);
            XSD = new InputCurve(iterator, xsd, "XSD", false);
            XNS = new InputCurve(iterator, xns, "XNS", false);
            XPE = new InputCurve(iterator, xpe, "XPE", false);
        }

        public IInputCurve RHOB { get; }
        public IInputCurve NPHI { get; }
        public IInputCurve DT { get; }
        public IInputCurve PE { get; }
        public IInputCurve GR { get; }
        public IInputCurve RDEEP { get; }
        public IInputCurve XND { get; }
        public IInputCurve XSD { get; }
        public IInputCurve XNS { get; }
        public IInputCurve XPE { get; }
    }
}

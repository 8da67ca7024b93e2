using FENVITEC.IP.API;

namespace FENVITEC.IP.Services.Interfaces.Geomechanics
{
    /// <summary>
    /// Fills the missing (-999) samples at the ends of a depth interval of a curve, interpolating
    /// in true vertical depth towards the nearest good sample outside it.
    /// </summary>
    public interface IGeomechanicsExtrapolationService
    {
        void FillToTopAndBottomIndexes(ICurve curve, ICurve tvdCurve, int topIndex, int bottomIndex);

        void ClearTVDCache();
    }
}

namespace FENVITEC.IP.Services.Interfaces.MonteCarlo
{
    /// <summary>
    /// The Monte Carlo curves screen of a well: where its result curves are written.
    /// </summary>
    public interface IMonteCarlo
    {
        string ResultCurveSuffix { get; }

        string OutputCurveSetName { get; }
    }
}

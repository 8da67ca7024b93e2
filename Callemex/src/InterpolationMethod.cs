namespace Callemex
{
    /// <summary>
    /// The methods <see cref="Interpolation"/> offers.
    /// </summary>
    public enum InterpolationMethod
    {
        Linear,
        LagrangeCubicPolynomialLegacy,
        LagrangeCubicPolynomial,
        NevilleCubicPolynomial
    }
}

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// A cylindrical section that lines the hole (casing or liner); the innermost pipe bounds the
    /// space the tubes are positioned in.
    /// </summary>
    public interface IPipe : ICylindricalSection
    {
    }
}

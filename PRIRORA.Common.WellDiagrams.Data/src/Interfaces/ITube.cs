namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// A cylindrical section run inside the pipes (tubing); tubes that join end to end form a
    /// tube string.
    /// </summary>
    public interface ITube : ICylindricalSection
    {
    }
}

namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// Shear failure criterion of the wellbore wall: Mohr-Coulomb or Hoek-Brown for the intact
    /// rock; Anisotropic is Mohr-Coulomb with slip on the planes of weakness as well.
    /// </summary>
    public enum ShearFailureCriteria
    {
        MohrCoulomb,
        HoekBrown,
        Anisotropic
    }
}

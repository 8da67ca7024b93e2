namespace PRIRORA.Common.WellboreStability.Data
{
    /// <summary>
    /// The depth independent wellbore stability data of a well, kept per well in the
    /// WellboreInputsCache.
    /// </summary>
    public class FullDepthWellboreInputData
    {
    }
}

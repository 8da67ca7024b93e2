namespace PRIRORA.Common.WellboreStability.Data.Enums
{
    /// <summary>
    /// How the orientation grid of a fracture/fault plot is read: the azimuth and inclination of
    /// each cell are the dip azimuth and dip of the plane, or the trend and plunge of its pole.
    /// </summary>
    public enum FractureFaultPlotType
    {
        Planes,
        Poles
    }
}

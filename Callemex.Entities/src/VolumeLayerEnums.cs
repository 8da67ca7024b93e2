namespace Callemex.Entities
{
    /// <summary>
    /// The fluid contacts of a volume layer; stored as VolumeLayer.FluidTypeIndex.
    /// </summary>
    public enum VolumeLayerFluidType
    {
        GasOilWater = 0,
        GasOil = 1,
        GasWater = 2,
        OilWater = 3,
    }

    /// <summary>
    /// The depth datum of a volume layer's contacts; stored as VolumeLayer.DatumTypeIndex.
    /// </summary>
    public enum VolumeLayerDatumType
    {
        DepthSubsea = 0,
        TvdSeismic = 1,
    }

    /// <summary>
    /// The properties of a volume layer, one VolumeLayerProperty row each.
    /// </summary>
    public enum VolumeLayerPropertyType
    {
        ArealExtent = 0,
        Thickness = 1,
        UpperContact = 2,
        LowerContact = 3,
        Ntg = 4,
        Phi = 5,
        Sw = 6,
        Bo = 7,
        Bg = 8,
        Orf = 9,
        Grf = 10,
        Pressure = 11,
        Temperature = 12,
        Zf = 13,
    }

    /// <summary>
    /// How the minimum and maximum of a volume layer property describe its distribution.
    /// </summary>
    public enum VolumeLayerPropertyMinMaxType
    {
        TriangularRange = 0,
        UniformRange = 1,
        NormalP10P90 = 2,
        LognormalP10P90 = 3,
    }
}

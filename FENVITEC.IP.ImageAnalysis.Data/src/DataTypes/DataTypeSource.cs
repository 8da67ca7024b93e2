namespace FENVITEC.IP.ImageAnalysis.Data.DataTypes
{
    /// <summary>
    /// Stored as a byte, so values are implicitly numbered from 0 and must stay below 256;
    /// inserting a member shifts every later value.
    /// </summary>
    public enum DataTypeSource : byte
    {
        Unknown = 0,
        ElectricalImage,
        AcousticImage,
        LWDImage,
        ImportedFromGrid,
        ImportedFromFile,
        ImportedFromCurves,
        ElectricalImageAutoDip,
        AcousticImageAutoDip,
        LWDImageAutoDip,
        MeanDipCalculation,
        ImportedFromPickSet,
        /// <summary>Picks that the pick import (046) makes from curves or a text file.</summary>
        BatchImport,
        /// <summary>The names the pick import (046) gives the grid and pick-set sources above.</summary>
        ImportGridFromFile = ImportedFromGrid,
        Imported = ImportedFromPickSet
    }
}

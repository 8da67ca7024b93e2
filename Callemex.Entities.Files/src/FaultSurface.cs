/*
 * Fault surface that, when built with a path, reads every compound-file stream, and on save writes
 * them back in a fixed order.
 */
namespace Callemex.Entities.Files
{
    internal sealed class FaultSurface : BaseFaultSurface
    {
        #region Initionalization
        internal FaultSurface(string filePath, IDepthConverter depthConverter)
            : base(filePath, depthConverter)
        {
            ReadFaultSurface(filePath);
        }

        internal FaultSurface()
        {
        }
        #endregion
        #region Methods

        #region Read

        internal override void ReadFaultFromFile()
        {
            ReadFaultAuxillaryParameters();
            // Must come before ReadVertSeparation, which finds segments by id in FaultSegments and
            // throws InvalidDataException when one is missing.
            ReadFaultSurfaceDataFromFile();
            ReadVertSeparation();
            ReadFaultLabelParameters();
            ReadExtendedFaultData();
        }
        #endregion
        #region Write

        internal override void WriteToFile()
        {
            WriteFileVersionInformation();
            WriteAuxillaryParameters();
            WriteVertSeparation();
            WriteLabelParameters();
            WriteNewFaultDataToFile();
            WriteExtendedFaultData();

            // Cleared only after every stream is written, so a failed write leaves the surface
            // dirty and SaveToDisk will write again.
            IsDataDirty = false;
        }
        #endregion
        #endregion
    }
}

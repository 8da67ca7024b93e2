/*
 * Fault surface read from a file path at construction; saving writes version information, then the
 * fault data, then clears IsDataDirty.
 */
namespace Callemex.Entities.Files
{
    internal sealed class FaultPolygonSurface : BaseFaultSurface
    {
        internal FaultPolygonSurface(string filePath, IDepthConverter depthConverter) : base(filePath, depthConverter)
        {
            ReadFaultSurface(filePath);
        }
      
        internal FaultPolygonSurface():base()
        {
        }
              
        internal override void ReadFaultFromFile()
        {
            ReadFaultSurfaceDataFromFile();
        }
        
        internal override void WriteToFile()
        {
            // Version information must come before the fault data in the output.
            WriteFileVersionInformation();
            WriteNewFaultDataToFile();

            IsDataDirty = false;
        }
    }
}

/*
 * Saves and loads diagrams by file path or stream; failures are reported through the error
 * out-parameter.
 */
using System.IO;
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface IWellDiagramPersistor
    {
        bool Save(IWellDiagram diagram, string filePath, out string error);
        bool Save(IWellDiagram diagram, Stream stream, out string error);
        IWellDiagram Load(string filePath, out string error);
        IWellDiagram Load(Stream stream, out string error);
    }
}

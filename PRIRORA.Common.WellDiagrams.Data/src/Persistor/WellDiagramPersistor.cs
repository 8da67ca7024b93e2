using System;
using System.IO;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Persistor
{
    /// <summary>
    /// Saves and loads a diagram as data-contract XML. The items point back at their diagram and
    /// sections, so object references are kept. On failure Save returns false and Load null, with
    /// the reason in error; error is empty on success.
    /// </summary>
    public class WellDiagramPersistor : IWellDiagramPersistor
    {
        private readonly IWellDiagramPersistorTypeProvider typeProvider;

        public WellDiagramPersistor(IWellDiagramPersistorTypeProvider typeProvider)
        {
            this.typeProvider = typeProvider;
        }

        private DataContractSerializer CreateSerializer()
        {
            // The root is declared as the interface, so every concrete class in the graph must
            // come from the type provider. preserveObjectReferences is true so back references to
            // the diagram and sections serialize as references, not as endless copies.
            return new DataContractSerializer(typeof(IWellDiagram), typeProvider.GetPersistedTypes(), int.MaxValue, false, true, null);
        }

        public bool Save(IWellDiagram diagram, string filePath, out string error)
        {
            try
            {
                using (var stream = File.Create(filePath))
                {
                    // The inner Save catches its own errors; the outer catch covers File.Create
                    // failing. File.Create empties an existing file first, so a failed write
                    // leaves it truncated.
                    return Save(diagram, stream, out error);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public bool Save(IWellDiagram diagram, Stream stream, out string error)
        {
            try
            {
                CreateSerializer().WriteObject(stream, diagram);
                error = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public IWellDiagram Load(string filePath, out string error)
        {
            try
            {
                using (var stream = File.OpenRead(filePath))
                {
                    return Load(stream, out error);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        public IWellDiagram Load(Stream stream, out string error)
        {
            try
            {
                // A file whose root is not an IWellDiagram throws here on the cast, and that is
                // reported through error like any other failure.
                var diagram = (IWellDiagram)CreateSerializer().ReadObject(stream);
                error = string.Empty;
                return diagram;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }
    }
}

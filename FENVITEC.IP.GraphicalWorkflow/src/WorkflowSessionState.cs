/*
 * Holds the saved state of each module and converts it to and from XML bytes in memory with
 * XmlSerializer. Serialize returns null for a null state. Deserialize needs non-null bytes, since
 * the MemoryStream constructor rejects null.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public class WorkflowSessionState
    {
        public WorkflowSessionState()
        {
            Modules = new List<ModuleSessionState>();
        }

        public List<ModuleSessionState> Modules { get; set; }

        public static byte[] Serialize(WorkflowSessionState state)
        {
            if (state == null)
            {
                return null;
            }

            var serializer = new XmlSerializer(typeof(WorkflowSessionState));
            using (var ms = new MemoryStream())
            {
                serializer.Serialize(ms, state);
                // ToArray copies only the bytes written, not the stream's whole internal buffer.
                return ms.ToArray();
            }
        }

        public static WorkflowSessionState Deserialize(byte[] data)
        {
            var serializer = new XmlSerializer(typeof(WorkflowSessionState));
            using (var ms = new MemoryStream(data))
            {
                var obj = serializer.Deserialize(ms);
                return obj as WorkflowSessionState;
            }
        }
    }
}

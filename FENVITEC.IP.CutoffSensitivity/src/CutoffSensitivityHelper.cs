/*
 * Looks up a well's executable cutoff zone set and deep-copies objects through a binary
 * serialization round trip in memory.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.Cutoff;

namespace FENVITEC.IP.CutoffSensitivity
{
    class CutoffSensitivityHelper
    {

        internal static ICutoffInternal GetCutoffInterp(IWell well)
        {
            var zoneNumber = well.ZoneSetManager.GetStringFromZoneSet(ZoneSet.Int);
            // Returns null when the executable zone set is not an ICutoffInternal.
            return well.ZoneSetManager.GetExecutableZoneSet(zoneNumber) as ICutoffInternal;
        }

        internal static object CloneObject(object obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                bf.Serialize(ms, obj);
                // Rewinds to the start because Serialize leaves the stream position at the end,
                // where Deserialize would find no data.
                ms.Seek(0, SeekOrigin.Begin);
                return bf.Deserialize(ms);
            }
        }
    }
}

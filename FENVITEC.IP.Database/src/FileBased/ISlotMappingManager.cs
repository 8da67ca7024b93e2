/*
 * Maps slot IDs to entity types and IDs, and maps curve IDs to separate header and data slots and
 * curve sets to one slot.
 */
using System;

namespace FENVITEC.IP.Database.FileBased
{
    public interface ISlotMappingManager
    {
        EntityType GetEntityTypeFromSlotID(Int32 slotId);
    
        Int32 EntityIdFromSlotId(Int32 slotId);

        Int32 GetSlotIdOfCurveHeaderFromCurveId(Int32 curveId);

        Int32 GetSlotIdOfCurveDataFromCurveId(Int32 curveId);

        Int32 GetSlotIdOfCurveSetFromCurveSetId(Int32 curveSetId);
    }
}

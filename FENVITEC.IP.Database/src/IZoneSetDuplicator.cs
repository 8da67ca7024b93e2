/*
 * Duplicates a zone set from a raw buffer and saves it into a session.
 */
namespace FENVITEC.IP.Database
{
    public interface IZoneSetDuplicator
    {
        void DuplicateAndSaveZoneSet(IDatabaseSession session, string miscObjectName, long size, byte[] buffer, string nameToAppend);
    }
}

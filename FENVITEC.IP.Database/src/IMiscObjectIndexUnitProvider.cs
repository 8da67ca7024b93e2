/*
 * Returns the index units of a named misc object within a session.
 */
namespace FENVITEC.IP.Database
{
    public interface IMiscObjectIndexUnitProvider
    {
        string GetMiscObjectIndexUnits(IDatabaseSession session, string objectName);
    }
}

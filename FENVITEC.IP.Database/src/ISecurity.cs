/*
 * Creates well security objects, optionally with an all-users access level, fetches them by
 * session or well ID, and stores them against a session, reporting success.
 */
using FENVITEC.IP.API;
using AppConstants;

namespace FENVITEC.IP.Database
{
    public interface ISecurity
    {
        IWellSecurity CreateWellSecurity();

        IWellSecurity CreateWellSecurity(Well.WellAccessLevel allUsersAccessLevel);
        
        IWellSecurity GetWellSecurity(IDatabaseSession session);

        IWellSecurity GetWellSecurity(int wellId);

        bool SupportsIPSecurityModel { get; }

        bool SetWellSecurity(IDatabaseSession session, IWellSecurity wellSecurity);
    }
}

/*
 * Manages one owner's sessions by name. It lists sessions or their names, and creates, fetches,
 * removes and saves them. CreateSession takes a query scope, a coordinate reference system, a unit
 * system and a string-keyed property dictionary.
 */
using System.Collections.Generic;

using IxteVio.Data;
using IxteVio.Carto;
using IxteVio.Unit;
using IxteVio.Security;

namespace IxteVio.User
{
    public interface ISessionManager
    {
        ISession[] AllSessions
        {
            get;
        }

        IGalriniaPrincipal Owner
        {
            get;
        }

        string[] SessionNames
        {
            get;
        }

        ISession CreateSession(
                    string name,
                    string description,
                    IQueryScope queryScope,
                    ICoordinateReferenceSystem coordinateSystem,
                    IUnitSystem unitSystem,
                    IDictionary<string, string> properties);

        ISession GetSession(string name);

        void RemoveSession(string name);

        void SaveSession(ISession session);    
    }
}

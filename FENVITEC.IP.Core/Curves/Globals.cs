using System.Linq;
using FENVITEC.IP.API;

namespace FENVITEC.IP.Core.Curves
{
    /// <summary>The wells of this session: those of the database connected last.</summary>
    public static class Globals
    {
        public static SessionWells Well
        {
            get { return new SessionWells(); }
        }
    }

    /// <summary>The session's wells by their IndexNumber; null for a number no well has.</summary>
    public class SessionWells
    {
        public IWell this[int indexNumber]
        {
            get
            {
                var database = CurvesGlobalMethods.ConnectedDatabase();
                return database == null ? null : database.Wells.FirstOrDefault(w => w.IndexNumber == indexNumber);
            }
        }
    }

    public static class CurvesGlobalMethods
    {
        internal static IDatabase ConnectedDatabase()
        {
            var factory = FENVITEC.IP.Services.Services.Instance.GetService<IDatabaseFactory>();
            return factory == null ? null : factory.GetConnectedDatabase();
        }

        /// <summary>The well of the connected database with that database number, or null.</summary>
        public static IWell GetWellByDBNum(int databaseNumber)
        {
            var database = ConnectedDatabase();
            return database == null ? null : database.Wells.FirstOrDefault(w => w.DatabaseNumber == databaseNumber);
        }
    }
}

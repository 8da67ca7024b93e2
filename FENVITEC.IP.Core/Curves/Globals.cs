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

        /// <summary>The IndexNumber of the session's active well (the well in focus); 0 when there is none.</summary>
        public static int FocusWn
        {
            get
            {
                var database = CurvesGlobalMethods.ConnectedDatabase();
                var well = database == null ? null : database.ActiveWell;
                return well == null ? 0 : well.IndexNumber;
            }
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

        /// <summary>
        /// The number by which modules keep a well: its database number, or for a well not yet
        /// saved to the database (a negative database number) its index number negated.
        /// </summary>
        public static int GetProperDBNumByWell(Wellbore well)
        {
            if (well == null)
                return 0;
            int databaseNumber = well.DatabaseNumber;
            return databaseNumber < 0 ? -well.IndexNumber : databaseNumber;
        }
    }
}

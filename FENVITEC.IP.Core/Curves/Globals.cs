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

        /// <summary>True for the IndexNumber of a well open in this session.</summary>
        public static SessionWellsOpen WellsTrue
        {
            get { return new SessionWellsOpen(); }
        }

        /// <summary>
        /// The IndexNumber of the session's active well (the well in focus); 0 when there is none.
        /// Setting it makes the well of that number the active well.
        /// </summary>
        public static FocussedWellNumber FocusWn
        {
            get
            {
                var database = CurvesGlobalMethods.ConnectedDatabase();
                var well = database == null ? null : database.ActiveWell;
                return well == null ? 0 : well.IndexNumber;
            }
            set
            {
                var database = CurvesGlobalMethods.ConnectedDatabase();
                var well = Well[value.Value];
                if (database != null && well != null)
                    database.ActiveWell = well;
            }
        }
    }

    /// <summary>Whether the session's well of each IndexNumber is open (its data loaded).</summary>
    public class SessionWellsOpen
    {
        public bool this[int indexNumber]
        {
            get
            {
                var well = Globals.Well[indexNumber];
                return well != null && well.IsLoaded;
            }
        }
    }

    /// <summary>The IndexNumber of the well in focus, as the older modules hold it.</summary>
    public struct FocussedWellNumber
    {
        public FocussedWellNumber(int value)
        {
            Value = value;
        }

        public int Value { get; private set; }

        public static implicit operator int(FocussedWellNumber number)
        {
            return number.Value;
        }

        public static implicit operator FocussedWellNumber(int value)
        {
            return new FocussedWellNumber(value);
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

        /// <summary>The session's wells, numbered from 1 in the database's order.</summary>
        public static implicit operator FENVITEC.Utils.Lists.BasedList<Wellbore>(SessionWells wells)
        {
            var database = CurvesGlobalMethods.ConnectedDatabase();
            return new FENVITEC.Utils.Lists.BasedList<Wellbore>(database == null ? Enumerable.Empty<Wellbore>() : database.Wells.OfType<Wellbore>());
        }
    }

    public static class CurvesGlobalMethods
    {
        internal static IDatabase ConnectedDatabase()
        {
            var factory = FENVITEC.IP.Services.Services.Instance.GetService<IDatabaseFactory>();
            return factory == null ? null : factory.GetConnectedDatabase();
        }

        /// <summary>
        /// Makes a new well of that name in the connected database and puts it in focus (see
        /// Globals.FocusWn); false when no database is connected. The older modules ask the user
        /// first when prompt is true; a name is given here, so nothing is asked.
        /// </summary>
        public static bool CreateNewWell(bool prompt, string wellName)
        {
            var database = ConnectedDatabase();
            if (database == null)
                return false;
            return database.NewWell(wellName, true) != null;
        }

        /// <summary>
        /// Opens (loads) the well of that database number, as the database's well list shows it
        /// with its name and identifier, and gives its IndexNumber in the session; false when the
        /// connected database has no such well.
        /// </summary>
        public static bool OpenDBWells(int databaseNumber, string wellName, string identifier, ref int indexNumber)
        {
            var well = GetWellByDBNum(databaseNumber);
            if (well == null)
                return false;
            if (!well.IsLoaded)
                well.LoadDataFromDB();
            indexNumber = well.IndexNumber;
            return true;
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

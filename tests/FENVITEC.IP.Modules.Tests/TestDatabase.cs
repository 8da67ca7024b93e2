using System.IO;
using FENVITEC.IP.API;

/// <summary>
/// A new file database for a test: the profile in the folder's "profile", the database in its
/// "db", connected, with W1 as its active well.
/// </summary>
internal static class TestDatabase
{
    /// <summary>The database is handed out before the well is made, so a test's clean-up closes it even if that fails.</summary>
    public static IWell NewWell(string folder, out IDatabase database)
    {
        var api = new FenleVexAPI(Path.Combine(folder, "profile"));
        var connection = api.GetServiceThrowIfMissing<IDatabaseConnectionFactory>().CreateFileBasedDatabaseConnection(Path.Combine(folder, "db"));
        connection.CreateDatabase(out _);
        database = api.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
        database.Connect();
        return database.NewWell("W1", true);
    }
}

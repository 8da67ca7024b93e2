/*
 * Wraps a database opened through FenleVexAPI. The database is created and connected lazily, on
 * the first ConnectToDatabase call or the first read of Wells, and later calls reuse it. Dispose
 * closes it and clears the reference, so a later Wells read would open it again. SaveWell uses the
 * current connection without opening one itself.
 */
using FENVITEC.IP.API;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.DatabaseUpgrader.Upgrade
{
  public class IPDatabase : IDisposable
  {
    public IPDatabase(string databasePath)
    {
      Path = databasePath;
    }

    public void Dispose()
    {
      if (Database != null)
      {
        Database.Close(false);
        Database = null;
      }
    }

    public IDatabase Database { get; private set; }

    public string Path { get; private set; }

    public IEnumerable<IWell> Wells
    {
      get
      {
        ConnectToDatabase();

        // If no database object is available, callers get an empty sequence instead of null.
        if (Database != null)
          return Database.Wells;
        else
          return Enumerable.Empty<IWell>();
      }
    }

    public void ConnectToDatabase()
    {
      if (Database == null)
      {
        var fenleVexApi = new FenleVexAPI();
        var databaseFactory = fenleVexApi.GetService<IDatabaseFactory>();
        Database = databaseFactory.CreateDatabase(Path);
        Database.Connect();
      }
    }

    /// <summary>
    /// A connection must already be open through ConnectToDatabase or Wells, because Database is
    /// null until then. The single well is wrapped in a one-item list for SaveWells.
    /// </summary>
    public bool SaveWell(IWell well)
    {
      List<IWell> wells = new List<IWell>();
      wells.Add(well);

      return Database.SaveWells(wells);
    }
  }
}

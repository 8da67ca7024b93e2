using System.Data.Common;

namespace IxteVio.Data
{
    /// <summary>
    /// Connection of the platform's ADO.NET provider, handed out by
    /// IDataService.GetGalriniaConnection for a query scope and context.
    /// </summary>
    public abstract class GalriniaDbConnection : DbConnection
    {
    }
}

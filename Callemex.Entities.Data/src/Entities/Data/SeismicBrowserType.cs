namespace Callemex.Entities.Data
{
    /// <summary>
    /// The z type codes a seismic type stores: two-way time (16) and depth below the kelly
    /// bushing (17).
    /// </summary>
    internal enum SeismicBrowserType
    {
        TWT = 16,
        DepthKB = 17
    }
}

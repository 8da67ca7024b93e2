using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink
{
    /// <summary>
    ///     Kingdom Project Factory
    /// </summary>
    internal class KingdomProjectFactory : IKingdomProjectFactory
    {
        /// <summary>
        ///     Open a Kingdom project
        /// </summary>
        /// <param name="projectFilePath">Path to the Kingdom project file</param>
        /// <returns>The Kingdom Project</returns>
        public IKingdomProject OpenProject(string projectFilePath)
        {
            // Opens the project through the single-argument constructor, which passes false to the
            // base.
            return new KingdomProject(projectFilePath);
        }
    }
}

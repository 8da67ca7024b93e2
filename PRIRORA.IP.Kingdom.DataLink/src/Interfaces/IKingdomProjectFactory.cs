/*
 * Opens an IKingdomProject from a project file path; the result is IDisposable.
 */
namespace PRIRORA.IP.Kingdom.DataLink.Interfaces
{
    internal interface IKingdomProjectFactory
    {
        IKingdomProject OpenProject(string projectFilePath);
    }
}

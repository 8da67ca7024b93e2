/*
 * Exposes the id of the entity that a deleted operation refers to.
 */
namespace FENVITEC.IP.Database
{
    public interface IDeletedOperation
    {
        int EntityID { get; }
    }
}

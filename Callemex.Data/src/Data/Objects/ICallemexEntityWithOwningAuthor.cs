/*
 * Exposes the id of the author who owns an entity.
 */
namespace Callemex.Data.Objects
{
    public interface ICallemexEntityWithOwningAuthor
    {
        int OwningAuthorId { get; }
    }
}

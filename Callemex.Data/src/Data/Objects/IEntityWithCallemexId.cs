/*
 * Exposes an entity's integer Id, which is assigned through SetId rather than a setter.
 */
namespace Callemex.Data.Objects
{
    public interface IEntityWithCallemexId
    {
        int Id { get; }

        void SetId(int id);
    }
}

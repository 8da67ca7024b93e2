/*
 * Requires an integer Id, an untyped EntityInstance object and an IsEntitySet check.
 */
namespace GARRALIN.Kingdom.POCO.Interfaces
{
    public interface IKingdomPocoEntity
    {
        int Id { get; set; }

        object EntityInstance { get; set; }

        bool IsEntitySet();
    }
}

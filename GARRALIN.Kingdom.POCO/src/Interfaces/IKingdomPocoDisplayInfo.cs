/*
 * Adds display id, visibility, color index (all nullable) and two non-null author ids to entities.
 */
namespace GARRALIN.Kingdom.POCO.Interfaces
{
    public interface IKingdomPocoDisplayInfo : IKingdomPocoEntity
    {
        int? DisplayInfoId { get; set; }

        int? Visibility { get; set; }

        int? ColorIndexInternal { get; set; }

        int AuthorId { get; set; }

        int OwningAuthorId { get; set; }
    }
}

/*
 * Gives an entity a settable Audit record.
 */
namespace Callemex.Data.Objects
{
    public interface IEntityAudit
    {
        Audit Audit { get; set; }
    }
}

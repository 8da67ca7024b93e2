/*
 * Read-only X and Y offset pair for a model element.
 */
namespace FENVITEC.FieldModel.Model
{
    public interface IOffsetModel
    {
        double OffsetX { get; }

        double OffsetY { get; }
    }
}

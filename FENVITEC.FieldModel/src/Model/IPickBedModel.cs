/*
 * Bed pick bounded above and below by two other picks.
 */
namespace FENVITEC.FieldModel.Model
{
    public interface IPickBedModel : IPickModel
    {
        IPickModel TopBoundary { get; }

        IPickModel BottomBoundary { get; }
    }
}

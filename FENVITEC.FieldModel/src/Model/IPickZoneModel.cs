/*
 * Zone pick covering an interval between top and bottom depths.
 */
namespace FENVITEC.FieldModel.Model
{
    public interface IPickZoneModel : IPickModel
    {
        double TopDepth { get; }

        double BottomDepth { get; }
    }
}

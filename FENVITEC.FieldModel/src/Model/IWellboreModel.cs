/*
 * Wellbore node whose depth range, current pick set and current tool are settable.
 */
namespace FENVITEC.FieldModel.Model
{
    public interface IWellboreModel : IModelNode
    {
        double DepthTop { get; set; }

        double DepthBottom { get; set; }

        IPickSetModel CurrentPickSet { get; set; }

        IToolModel CurrentTool { get; set; }

        IWellModel Well { get; }
    }
}

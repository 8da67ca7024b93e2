/*
 * Named well node linking its wellbore and well diagram, with its depth range.
 */
namespace FENVITEC.FieldModel.Model
{
    public interface IWellModel : IModelNode
    {
        string Name { get; }

        IWellboreModel Wellbore { get; }

        IWellDiagramModel WellDiagram { get; }

        double TopDepth { get; }

        double BottomDepth { get; }
    }
}

/*
 * Named tool node linking its image data to its wellbore.
 */
using System.Drawing;

namespace FENVITEC.FieldModel.Model
{
    public interface IToolModel : IModelNode
    {
        string Name { get; }

        IImageModel Image { get; }

        IWellboreModel Wellbore { get; }
    }
}

using System;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// A ring-shaped element of a well diagram, between an inside and an outside diameter over a
    /// depth interval.
    /// </summary>
    public interface IAnnularNode : IModelNode
    {
        string Name { get; }

        string DisplayDimensions { get; }

        Guid Id { get; }

        double DepthTop { get; }

        double DepthBottom { get; }

        double DiameterInside { get; }

        double DiameterOutside { get; }

        IWellDiagramModel WellDiagram { get; }
    }

    /// <summary>
    /// A perforated interval of a pipe or tube.
    /// </summary>
    public interface IPerforationModel : IModelNode
    {
        double DepthTop { get; }

        double DepthBottom { get; }

        double DiameterInside { get; }

        double DiameterOutside { get; }
    }

    /// <summary>
    /// An element whose inner face may sit on another centreline than its outer face.
    /// </summary>
    public interface IAsymmetricOffsetModel : IOffsetModel
    {
        double InnerOffsetX { get; }

        double InnerOffsetY { get; }
    }

    /// <summary>
    /// A pipe is drawn on the well's centreline.
    /// </summary>
    public interface IPipeModel : ICylindricalNode
    {
    }

    /// <summary>
    /// A tube may be offset from the well's centreline.
    /// </summary>
    public interface ITubeModel : ICylindricalNode, IOffsetModel
    {
    }

    /// <summary>
    /// A pick drawn as a single dipping surface.
    /// </summary>
    public interface IPickSurfaceModel : IPickModel
    {
    }
}

/*
 * Well diagram node tied to one well, identified by name and Guid, exposing its pipes, tubes and
 * hardware.
 */
using System;
using System.Collections.Generic;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// Represents a well diagram (or piping and hardware).
    /// </summary>
    public interface IWellDiagramModel : IModelNode
    {
        IWellModel Well { get; }

        string Name { get; }

        Guid Id { get; }

        IEnumerable<IPipeModel> Pipes { get; }

        IEnumerable<ITubeModel> Tubes { get; }

        IEnumerable<IHardwareItemModel> Hardware { get; }

        /// <summary>
        /// Nullable, so a diagram may report no depth range.
        /// </summary>
        double? TopDepth { get; }

        double? BottomDepth { get; }
    }
}

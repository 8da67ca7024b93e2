/*
 * Field-level node exposing its wells, flags for which data kinds are present, nullable depth
 * bounds over wells and well diagrams, and the depth unit symbol.
 */
using System.Collections.Generic;

namespace FENVITEC.FieldModel.Model
{
    public interface IFieldModel : IModelNode
    {
        /// <summary>
        /// Overloads the inherited Initialise(ModelSettings) with a parameterless form.
        /// </summary>
        void Initialise();

        IEnumerable<IWellModel> Wells { get; }

        IFieldModel ShallowCopy();

        bool HasWellDiagram { get; }

        bool HasImageToolData { get; }

        bool HasPickData { get; }

        double? MinWellTopDepth { get; }

        double? MaxWellBottomDepth { get; }

        double? MinWellDiagramTopDepth { get; }

        double? MaxWellDiagramBottomDepth { get; }

        string DepthUnitSymbol { get; }
    }
}

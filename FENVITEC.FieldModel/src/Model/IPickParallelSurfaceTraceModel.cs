/*
 * Pick spanning a top-to-bottom depth interval and holding a mutable list of traces.
 */
using System.Collections.Generic;
using FENVITEC.FieldModel.Picks;

namespace FENVITEC.FieldModel.Model
{
    public interface IPickParallelSurfaceTraceModel : IPickModel
    {
        double TopDepth { get; }

        double BottomDepth { get; }

        List<Trace> Traces { get; }
    }
}

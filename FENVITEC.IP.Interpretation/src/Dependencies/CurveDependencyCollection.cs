using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.Interpretation.Dependencies
{
    /// <summary>
    /// Which input curves and which other output curves each output curve of an interpretation
    /// is calculated from; the outputs an output uses are followed through, so their inputs
    /// count as used too.
    /// </summary>
    public class CurveDependencyCollection<TParamEnum, TCurveInEnum, TCurveOutEnum>
    {
        private readonly Dictionary<TCurveOutEnum, List<TCurveInEnum>> inputs = new Dictionary<TCurveOutEnum, List<TCurveInEnum>>();
        private readonly Dictionary<TCurveOutEnum, List<TCurveOutEnum>> outputs = new Dictionary<TCurveOutEnum, List<TCurveOutEnum>>();

        public void AddDependency(TCurveOutEnum outputCurve, List<TCurveInEnum> usesInputs, List<TCurveOutEnum> usesOutputs)
        {
            inputs[outputCurve] = inputs.ContainsKey(outputCurve) ? inputs[outputCurve].Union(usesInputs).ToList() : usesInputs.ToList();
            outputs[outputCurve] = outputs.ContainsKey(outputCurve) ? outputs[outputCurve].Union(usesOutputs).ToList() : usesOutputs.ToList();
        }

        /// <summary>The outputs the curve is calculated from, directly or through other outputs.</summary>
        public List<TCurveOutEnum> FindOutputsUsedByCurve(TCurveOutEnum outputCurve)
        {
            var found = new List<TCurveOutEnum>();
            var pending = new Queue<TCurveOutEnum>(new[] { outputCurve });
            while (pending.Count > 0)
            {
                List<TCurveOutEnum> used;
                if (!outputs.TryGetValue(pending.Dequeue(), out used))
                    continue;
                foreach (var output in used.Where(o => !found.Contains(o) && !EqualityComparer<TCurveOutEnum>.Default.Equals(o, outputCurve)))
                {
                    found.Add(output);
                    pending.Enqueue(output);
                }
            }
            return found;
        }

        /// <summary>The inputs the curve needs, its own and those of the outputs it uses.</summary>
        public List<TCurveInEnum> FindInputsUsedByCurve(TCurveOutEnum outputCurve)
        {
            var found = new List<TCurveInEnum>();
            foreach (var output in new[] { outputCurve }.Concat(FindOutputsUsedByCurve(outputCurve)))
            {
                List<TCurveInEnum> used;
                if (inputs.TryGetValue(output, out used))
                    found = found.Union(used).ToList();
            }
            return found;
        }

        /// <summary>The outputs that need the input.</summary>
        public List<TCurveOutEnum> FindOutputsUsingInput(TCurveInEnum inputCurve)
        {
            return inputs.Keys.Where(output => FindInputsUsedByCurve(output).Contains(inputCurve)).ToList();
        }
    }
}

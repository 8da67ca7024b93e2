using System;

namespace IxteVio.Carto.Factory
{
    /// <summary>
    /// The value held by a Parameter.
    /// </summary>
    public abstract class ParameterValue
    {
        public abstract Object Value { get; }

        /// <summary>
        /// The type of Value, for type checks.
        /// </summary>
        public abstract Type ValueType { get; }
    }

    /// <summary>
    /// A parameter value that stands for the values allowed rather than a single value.
    /// </summary>
    public abstract class RangeParameterValue : ParameterValue
    {
        public abstract bool IsInRange(Object obj);
    }
}

using System;

namespace Callemex
{
    /// <summary>
    /// Interface used to convert projection points to lat/long(in radian) or geographic coordinates.
    /// </summary>
    public interface IProjectionHelper
    {
        /// <summary>
        /// This registers a function to use when getting GC convergence angle (Meridian Convergence) based on GC code.  An example GC code would be w83ut10.
        /// </summary>
        /// <param name="projectionConvertFunc">The projection convert function.</param>
        void RegisterProjectionGetGridConvergenceAngleFunction(GetGridConvergenceAngleFunc projectionConvertFunc);
    }
}

using System.Drawing;
using FENVITEC.FieldModel.Image;

namespace FENVITEC.FieldModel.Model
{
    /// <summary>
    /// Node whose data is sampled along depth and refreshed for a visible depth window rather than
    /// all at once.
    /// </summary>
    public interface IDepthDataNode : IModelNode
    {
        DepthInformationBaseEnumerable Depths { get; }

        int NumSampleSets { get; }

        /// <summary>
        /// Loads data between top and bottom, capped at maxNumDataPoints, optionally on another
        /// thread.
        /// </summary>
        void Update(double top, double bottom, bool threaded, int maxNumDataPoints);

        /// <summary>
        /// This is to implement the functionality of the ImageModelReel and DepthSpecificWellDiagram GetPointXY function against a common interface
        /// </summary>
        PointF GetPointXY(double depth, double bearing);
    }
}

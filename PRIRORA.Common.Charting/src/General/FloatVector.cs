namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// A line segment from StartPoint to EndPoint.
    /// </summary>
    public struct FloatVector
    {
        public FloatPoint StartPoint;
        public FloatPoint EndPoint;

        public FloatVector(FloatPoint startPoint, FloatPoint endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }
    }
}

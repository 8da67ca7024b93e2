namespace IxteVio.Data.Bulk.Shapes
{
    /// <summary>
    /// The ranges of a 2D grid along its two axes.
    /// </summary>
    public class Grid2dExtent
    {
        private readonly IRangeExtent m_axis1Extent;
        private readonly IRangeExtent m_axis2Extent;

        public Grid2dExtent(IRangeExtent axis1Extent, IRangeExtent axis2Extent)
        {
            m_axis1Extent = axis1Extent;
            m_axis2Extent = axis2Extent;
        }

        public IRangeExtent Axis1Extent
        {
            get { return m_axis1Extent; }
        }

        public IRangeExtent Axis2Extent
        {
            get { return m_axis2Extent; }
        }
    }

    /// <summary>
    /// A node of a 2D grid, given by its values along the two axes.
    /// </summary>
    public class Grid2dPoint
    {
        private readonly float m_axis1;
        private readonly float m_axis2;

        public Grid2dPoint(float axis1, float axis2)
        {
            m_axis1 = axis1;
            m_axis2 = axis2;
        }

        public float Axis1
        {
            get { return m_axis1; }
        }

        public float Axis2
        {
            get { return m_axis2; }
        }
    }
}

/*
 * Holds two integer axis sizes for a 2D grid, fixed at construction because the properties have
 * getters only.
 */
namespace IxteVio.Data.Bulk.Shapes
{
    /// <summary>
    /// Provides values for an unstructured 2d grid.
    /// </summary>
    public class Grid2dSizes
    {
        private int m_axis1Size;
        private int m_axis2Size;

        /// <summary>
        /// The parameterless form leaves both sizes at 0, which describes an empty grid.
        /// </summary>
        public Grid2dSizes()
        {
            m_axis1Size = 0;
            m_axis2Size = 0;
        }

        /// <summary>
        /// The arguments are not checked, so zero or negative sizes are stored exactly as given.
        /// </summary>
        public Grid2dSizes(int axis1Size, int axis2Size)
        {
            m_axis1Size = axis1Size;
            m_axis2Size = axis2Size;
        }

        public int Axis1Size
        {
            get
            {
                return m_axis1Size;
            }
        }

        public int Axis2Size
        {
            get
            {
                return m_axis2Size;
            }
        }
    }
}

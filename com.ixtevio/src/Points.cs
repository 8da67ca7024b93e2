using System.ComponentModel;

namespace com.ixtevio
{
    public partial class Point2d
    {
        [Description("Default constructor.")]
        public unsafe Point2d()
        {
            // The allocation is sized from the managed struct, so its layout must match the native
            // type's.
            _unmanaged = (galrinia_Point2d*)Module1.@new((ulong)sizeof(galrinia_Point2d));
        }
    }

    public partial class CoordPoint
    {
        [Description("Default constructor.")]
        public unsafe CoordPoint()
        {
            _unmanaged = (galrinia_CoordPoint*)Module1.@new((ulong)sizeof(galrinia_CoordPoint));
        }
    }
}

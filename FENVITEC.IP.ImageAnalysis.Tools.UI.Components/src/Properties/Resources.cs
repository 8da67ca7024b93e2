using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.Tools.UI.Components.Properties
{
    /// <summary>
    /// The pictures of the stage list and its buttons. The original pictures are missing: each is
    /// a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Priority { get { return new Bitmap(8, 10); } }

        internal static Bitmap Blank { get { return new Bitmap(16, 16); } }

        internal static Bitmap Up { get { return new Bitmap(16, 16); } }

        internal static Bitmap Down { get { return new Bitmap(16, 16); } }
    }
}

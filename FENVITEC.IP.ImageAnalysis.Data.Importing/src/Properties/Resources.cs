using System.Drawing;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing.Properties
{
    /// <summary>
    /// The pictures of the mapping form's buttons. The original pictures are missing: each is a
    /// blank 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Clear { get { return new Bitmap(16, 16); } }

        internal static Bitmap Help { get { return new Bitmap(16, 16); } }

        internal static Bitmap Open { get { return new Bitmap(16, 16); } }

        internal static Bitmap Save { get { return new Bitmap(16, 16); } }
    }
}

/*
 * Gives the viewer's button pictures as bitmaps, each one built by the same Blank helper. Each
 * therefore reads as an empty 16 by 16 image whatever its name says, including ColourDrop_24x24
 * and the names ending in 24.
 */
using System.Drawing;

namespace FENVITEC.Engine3D.Properties
{
    /// <summary>
    /// The pictures of the viewer's buttons. The original pictures are missing: each is a blank
    /// 16 x 16 placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Each get makes a new Bitmap, so two reads never return the same object, and the caller
        /// owns what it takes and should dispose it.
        /// </summary>
        internal static Bitmap ColourDrop_24x24 { get { return Blank(); } }

        internal static Bitmap DownArrow { get { return Blank(); } }

        internal static Bitmap DownArrowHover { get { return Blank(); } }

        internal static Bitmap DownArrowPressed { get { return Blank(); } }

        internal static Bitmap Gnomon_Icon { get { return Blank(); } }

        internal static Bitmap ImageData { get { return Blank(); } }

        internal static Bitmap ImageDataPressed { get { return Blank(); } }

        internal static Bitmap UpArrow { get { return Blank(); } }

        internal static Bitmap UpArrowHover { get { return Blank(); } }

        internal static Bitmap UpArrowPressed { get { return Blank(); } }

        internal static Bitmap WellDiagram { get { return Blank(); } }

        internal static Bitmap WellDiagramPressed { get { return Blank(); } }

        internal static Bitmap ZoomIn { get { return Blank(); } }

        internal static Bitmap ZoomInHover { get { return Blank(); } }

        internal static Bitmap ZoomInPressed { get { return Blank(); } }

        internal static Bitmap ZoomOut { get { return Blank(); } }

        internal static Bitmap ZoomOutHover { get { return Blank(); } }

        internal static Bitmap ZoomOutPressed { get { return Blank(); } }

        internal static Bitmap base_ruler { get { return Blank(); } }

        internal static Bitmap buttonX3_HoverImage { get { return Blank(); } }

        internal static Bitmap buttonX_home_PressedImage { get { return Blank(); } }

        internal static Bitmap buttonX_showAll_HoverImage { get { return Blank(); } }

        internal static Bitmap buttonX_stereoAnaglyph_HoverImage { get { return Blank(); } }

        internal static Bitmap copy_clipboard24 { get { return Blank(); } }

        internal static Bitmap save24 { get { return Blank(); } }
        /// <summary>
        /// new Bitmap(16, 16) uses 32-bit ARGB with every pixel zero, so the image is fully
        /// transparent.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}

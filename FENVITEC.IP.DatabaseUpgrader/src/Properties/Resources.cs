using System.Drawing;

namespace FENVITEC.IP.DatabaseUpgrader.Properties
{
  /// <summary>
  /// The pictures of the toolbar, the menus and the lists. The original pictures are missing: each
  /// is a blank 16 x 16 placeholder.
  /// </summary>
  internal static class Resources
  {
    internal static Bitmap New { get { return Blank(); } }

    internal static Bitmap Load { get { return Blank(); } }

    internal static Bitmap Save { get { return Blank(); } }

    internal static Bitmap Search { get { return Blank(); } }

    internal static Bitmap Edit { get { return Blank(); } }

    internal static Bitmap Remove { get { return Blank(); } }

    internal static Bitmap Information { get { return Blank(); } }

    internal static Bitmap Upgrading { get { return Blank(); } }

    internal static Bitmap Stop { get { return Blank(); } }

    internal static Bitmap Help { get { return Blank(); } }

    internal static Bitmap Error { get { return Blank(); } }

    private static Bitmap Blank()
    {
      return new Bitmap(16, 16);
    }
  }
}

using System.Drawing;

namespace FENVITEC.IP
{
    /// <summary>The program's small icons; blank 16 by 16 placeholders.</summary>
    public static class Icons
    {
        private static Image verify;

        /// <summary>The tick shown beside a finished step.</summary>
        public static Image Verify
        {
            get { return verify ?? (verify = new Bitmap(16, 16)); }
        }
    }
}

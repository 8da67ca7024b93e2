#region

using System.Drawing.Imaging;

#endregion

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// This class is used to copy metafiles between locations each having a Graphics object.  In general, this class will only be used by other classes that serialize 
    /// vector information to perform a print operation.
    /// </summary>
    public class MetafileCopier
    {
        /// <summary>
        /// The source metafile
        /// </summary>
        private Metafile source;

        /// <summary>
        /// Initializes a new instance of the MetafileCopier class.
        /// </summary>
        /// <param name="source">The source metafile
        /// </param>
        private MetafileCopier(Metafile source)
        {
            this.source = source;
        }

        /// <summary>
        /// Copies a Metafile object between Graphics objects.
        /// </summary>
        /// <param name="source">The Metafile object that is to be copied.</param>
        /// <param name="destination">The Graphics object that the metafile is to be copied to.</param>
        /// <param name="topLeft">The top-left corner to copy the Metafile object in to.</param>
        public static void CopyMetafileToGraphics(Metafile source, System.Drawing.Graphics destination, System.Drawing.PointF topLeft)
        {
            // This instance is never read, and the static call needs no object.
            MetafileCopier mcb = new MetafileCopier(source);
            // Draws the metafile at its own size, in the destination's page units, with its
            // top-left corner at topLeft. No scaling is applied.
            destination.DrawImage(source, topLeft);
        }
    }
}

using System;

namespace FENVITEC.IP.ImageAnalysis.Data
{
    /// <summary>
    /// ReOrientedDip
    /// </summary>
    public class ReOrientedDip
    {
        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        public double Angle;
        /// <summary>
        /// Gets or sets the azimuth.
        /// </summary>
        /// <value>The azimuth.</value>
        public double Azimuth;
    }

    /// <summary>
    /// DipOrientationException
    /// </summary>
    public class DipOrientationException : Exception
    {
        /// <summary>
        /// Creates an instance of the specified exception
        /// </summary>
        /// <param name="message">A <see cref="System.String" /> that specifies what
        /// message to display</param>
        public DipOrientationException(string message) : base(message) { }
    }
}

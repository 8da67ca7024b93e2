namespace Callemex.Geometry
{
    using System;

    /// <summary>
    /// The extent of a projection, its minimum and maximum X and Y.
    /// </summary>
    [Serializable]
    public class Envelope
    {
        public double XMin { get; set; }

        public double XMax { get; set; }

        public double YMin { get; set; }

        public double YMax { get; set; }
    }
}

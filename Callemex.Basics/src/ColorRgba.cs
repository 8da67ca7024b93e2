namespace Callemex
{
    using System;

    /// <summary>
    /// A color given by its red, green, blue and alpha bytes.
    /// </summary>
    [Serializable]
    public struct ColorRgba
    {
        public ColorRgba(byte red, byte green, byte blue, byte alpha)
        {
            R = red;
            G = green;
            B = blue;
            A = alpha;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }
    }
}

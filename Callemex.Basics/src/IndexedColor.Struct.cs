/*
 * Represents a color restricted to a shared predefined palette, held as one NamedColor entry whose
 * channels, name and index it exposes. A color is picked by name, by palette index, or by RGB,
 * where FindNearestColorIndexFromRGB scans the palette for the entry with the smallest channel
 * distance. Equality and hashing go by the A, R, G and B values rather than by name or index.
 */
namespace Callemex
{
    using System;

    public struct IndexedColor: IEquatable<IndexedColor>
    {
        private readonly NamedColor _color;
        public IndexedColor(ColorName name)
        {
            // Uses the enum's numeric value directly as a palette position, with no range check,
            // unlike the int constructor.
            _color = _colors[(int)name];
        }

        public IndexedColor(int colorIndex)
        {
            // Indices outside 0 to Count-1, including negatives, fall back to palette entry 0
            // rather than failing.
            if (colorIndex >= 0 && colorIndex < _colors.Count)
            {
                _color = _colors[colorIndex];
            }
            else
            {
                _color = _colors[0];
            }
        }

        public IndexedColor(byte red, byte green, byte blue)
        {
            int nearestColorIndex = FindNearestColorIndexFromRGB(red, green, blue);
            _color = _colors[nearestColorIndex];
        }

        internal static int FindNearestColorIndexFromRGB(byte r, byte g, byte b)
        {
            NamedColor colorRGB = new NamedColor() { R = r, G = g, B = b };
            // Starting at Int32.MaxValue means the first entry's distance always replaces it,
            // since no distance can exceed 765.
            int mindiff = Int32.MaxValue;
            int nearestIndex = 0;
            int diff;

            for (int i = 0; i < _colors.Count; i++)
            {
                NamedColor nextNamedColor = _colors[i];
                if (nextNamedColor.R == colorRGB.R
                    && nextNamedColor.G == colorRGB.G
                    && nextNamedColor.B == colorRGB.B)
                {
                    return i;
                }
                else
                {
                    // Manhattan distance over the three channels, with alpha ignored; for example,
                    // (10,20,30) against (0,0,0) gives 10+20+30 = 60.
                    diff = Math.Abs(nextNamedColor.R - colorRGB.R) + Math.Abs(nextNamedColor.G - colorRGB.G)
                        + Math.Abs(nextNamedColor.B - colorRGB.B);

                    // Strict less-than keeps the earliest entry when two entries are equally near.
                    if (diff < mindiff)
                    {
                        mindiff = diff;
                        nearestIndex = i;
                    }
                }
            }

            return nearestIndex;
        }

        public byte A => _color.A;

        public byte R => _color.R;

        public byte G => _color.G;

        public byte B => _color.B;

        public ColorName Name => _color.Name;

        public int Index => _color.Index;

        public static ColorRgba GetColorRgba(ColorName name)
        {
            IndexedColor predefinedColor = new IndexedColor(name);
            return new ColorRgba(predefinedColor.R, predefinedColor.G, predefinedColor.B, predefinedColor.A);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            return (obj is IndexedColor) && Equals((IndexedColor)obj);
        }
        /// <summary>
        /// Compares channel values only, so distinct palette entries with identical channels count
        /// as equal.
        /// </summary>
        public bool Equals(IndexedColor other)
        {
            if (!A.Equals(other.A)) return false;
            if (!B.Equals(other.B)) return false;
            if (!G.Equals(other.G)) return false;
            return R.Equals(other.R);
        }

        public static bool operator ==(IndexedColor color1, IndexedColor color2)
        {
            return color1.Equals(color2);
        }

        public static bool operator !=(IndexedColor color1, IndexedColor color2)
        {
            return !color1.Equals(color2);
        }
        public override int GetHashCode()
        {
            return A * 1000000000 + R * 1000000 + G * 1000 + B;
        }
        private static IndexedColors _colors = IndexedColors.ColorsInstance;
        internal static int PreDefinedIndexedColorCount => _colors.Count;
    }
}

/*
 * Builds a fixed palette of 64 opaque RGB colors, held in one lazily created list shared by the
 * whole process, in which an entry's list position, its Index and the numeric value of its
 * ColorName agree. The first read of ColorsInstance creates the list under a lock, the private
 * constructor fills it through LoadColors, and each NamedColor constructor rejects a name whose
 * numeric value differs from the index passed in. The Add on this type caps the list at 64
 * entries, so once loading finishes, further calls to it throw.
 */
using System;
using System.Collections.Generic;
using Callemex.Properties;

namespace Callemex
{
    /// <summary>
    /// Defines an indexed color.
    /// </summary>
    internal struct NamedColor
    {
        /// <summary>
        /// Index is always equal to (int)Name, which the constructor enforces.
        /// </summary>
        internal int Index;
        internal byte R, G, B, A;
        internal ColorName Name;

        internal NamedColor(int index, ColorName name, byte red, byte green, byte blue)
        {
            // For example, NamedColor(2, ColorName.Black, ...) succeeds only if
            // (int)ColorName.Black is 2. A mismatched index and name pair therefore fails while
            // the palette is being built, not later during a lookup.
            if ((int) name != index) throw new InvalidOperationException(ResourcesCallemexBasics.IndexedColorOutOfRange);

            Index = index;
            Name = name;
            R = red;
            G = green;
            B = blue;
            // Alpha is always set to 255 (fully opaque). No constructor takes an alpha value.
            A = 255;
        }
    }


    /// <summary>
    /// A singleton collection of colors.  This is a thread safe collection of NamedColor objects.
    /// </summary>
    internal sealed class IndexedColors : List<NamedColor>
    {
        /// <summary>
        /// The field is volatile so that a thread doing the unlocked null check in ColorsInstance
        /// sees either null or the fully built list.
        /// </summary>
        private static volatile IndexedColors _instance;
        private static object syncRoot = new Object();

        private IndexedColors()
        {
            LoadColors();
        }

        /// <summary>
        /// Get a list of IndexedColors
        /// </summary>
        public static IndexedColors ColorsInstance
        {
            get
            {
                // This first check lets every read after creation skip the lock.
                if (_instance == null)
                {
                    // The lock guards only the creation of the list. Reads and writes on the list
                    // after that take no lock.
                    lock (syncRoot)
                    {
                        // This second check is needed because a thread that waited on the lock
                        // finds the list already built by the thread before it, and must not build
                        // another.
                        if (_instance == null)
                        {
                            _instance = new IndexedColors();
                        }
                    }
                }
                return _instance;
            }
        }


        /// <summary>
        /// Prevent more than 64 colors from being stored.  
        /// </summary>
        /// <param name="color">the color to add to this collection.</param>
        public new void Add(NamedColor color)
        {
            // The guard is Count > 63, so the 65th Add throws, and index 63 is the last that fits.
            // This Add is hidden with new, so the cap applies only when the call is made through
            // an IndexedColors reference, not through a List<NamedColor> reference.
            if (Count > 63) throw new InvalidOperationException();
            base.Add(color);
        }

        /// <summary>
        /// This is the list of colors, the index and the enumeration ColorName must match.
        /// </summary>
        private void LoadColors()
        {
            // The entries must be added in ascending index order, because list position comes from
            // call order. The NamedColor constructor checks the index against the name only, not
            // against the list position.
            Add(new NamedColor(0, ColorName.DefaultColor, 255, 0, 0));
            Add(new NamedColor(1, ColorName.DarkRed, 128, 0, 0));
            Add(new NamedColor(2, ColorName.Black, 0, 0, 0));
            Add(new NamedColor(3, ColorName.Gray, 128, 128, 128));
            Add(new NamedColor(4, ColorName.Blue, 0, 0, 255));
            Add(new NamedColor(5, ColorName.Green, 0, 255, 0));
            Add(new NamedColor(6, ColorName.Yellow, 255, 255, 0));
            Add(new NamedColor(7, ColorName.Magenta, 255, 0, 255));
            Add(new NamedColor(8, ColorName.Cyan, 0, 255, 255));
            Add(new NamedColor(9, ColorName.DarkBlue, 0, 0, 128));
            Add(new NamedColor(10, ColorName.DarkGreen, 0, 128, 0));
            Add(new NamedColor(11, ColorName.DarkYellow, 128, 128, 0));
            Add(new NamedColor(12, ColorName.DarkMagenta, 128, 0, 128));
            Add(new NamedColor(13, ColorName.DarkCyan, 0, 128, 128));
            Add(new NamedColor(14, ColorName.White, 255, 255, 255));
            Add(new NamedColor(15, ColorName.LightGray, 192, 192, 192));
            Add(new NamedColor(16, ColorName.Orange, 255, 128, 0));
            Add(new NamedColor(17, ColorName.Pink, 255, 128, 255));
            Add(new NamedColor(18, ColorName.Salmon, 255, 64, 0));
            Add(new NamedColor(19, ColorName.Maroon, 192, 0, 0));
            Add(new NamedColor(20, ColorName.Violet, 128, 0, 255));
            Add(new NamedColor(21, ColorName.LightYellow, 255, 255, 128));
            Add(new NamedColor(22, ColorName.LightGreen, 128, 255, 0));
            Add(new NamedColor(23, ColorName.LightPink, 255, 192, 255));
            Add(new NamedColor(24, ColorName.Brown, 192, 64, 0));
            Add(new NamedColor(25, ColorName.Gold, 255, 165, 0));
            Add(new NamedColor(26, ColorName.HotPink, 255, 34, 253));
            Add(new NamedColor(27, ColorName.DeepGray, 50, 50, 50));
            Add(new NamedColor(28, ColorName.CadetBlue, 0, 0, 195));
            Add(new NamedColor(29, ColorName.Goldenrod, 240, 170, 35));
            Add(new NamedColor(30, ColorName.DeepPink, 255, 68, 252));
            Add(new NamedColor(31, ColorName.DarkGray, 76, 76, 76));
            Add(new NamedColor(32, ColorName.VioletRed, 178, 51, 207));
            Add(new NamedColor(33, ColorName.LightGoldenrod, 239, 186, 0));
            Add(new NamedColor(34, ColorName.Tomato, 255, 95, 48));
            Add(new NamedColor(35, ColorName.DimGray, 105, 105, 105));
            Add(new NamedColor(36, ColorName.SlateBlue, 0, 109, 255));
            Add(new NamedColor(37, ColorName.Orchid, 193, 77, 205));
            Add(new NamedColor(38, ColorName.SpringGreen, 0, 144, 36));
            Add(new NamedColor(39, ColorName.LightGold, 255, 203, 0));
            Add(new NamedColor(40, ColorName.MediumMagenta, 255, 102, 250));
            Add(new NamedColor(41, ColorName.OrangeRed, 255, 111, 64));
            Add(new NamedColor(42, ColorName.Sienna, 187, 102, 62));
            Add(new NamedColor(43, ColorName.DodgerBlue, 0, 145, 255));
            Add(new NamedColor(44, ColorName.MediumOrchid, 209, 103, 203));
            Add(new NamedColor(45, ColorName.LightSpringGreen, 0, 188, 72));
            Add(new NamedColor(46, ColorName.MediumGoldenrodYellow, 255, 215, 0));
            Add(new NamedColor(47, ColorName.LightSalmon, 189, 132, 92));
            Add(new NamedColor(48, ColorName.MediumGray, 180, 180, 180));
            Add(new NamedColor(49, ColorName.DeepSkyBlue, 0, 182, 255));
            Add(new NamedColor(50, ColorName.LightOrchid, 224, 129, 201));
            Add(new NamedColor(51, ColorName.MediumAquamarine, 0, 210, 90));
            Add(new NamedColor(52, ColorName.GoldenrodYellow, 255, 229, 0));
            Add(new NamedColor(53, ColorName.LightMagenta, 255, 171, 247));
            Add(new NamedColor(54, ColorName.DarkRosyBrown, 255, 149, 121));
            Add(new NamedColor(55, ColorName.Burlywood, 196, 159, 116));
            Add(new NamedColor(56, ColorName.Turquoise, 0, 218, 255));
            Add(new NamedColor(57, ColorName.Plum, 239, 155, 199));
            Add(new NamedColor(58, ColorName.RosyBrown, 255, 170, 162));
            Add(new NamedColor(59, ColorName.Wheat, 210, 180, 140));
            Add(new NamedColor(60, ColorName.LightPlum, 255, 181, 197));
            Add(new NamedColor(61, ColorName.LavenderBlush, 255, 240, 245));
            Add(new NamedColor(62, ColorName.LightRosyBrown, 255, 192, 203));
            Add(new NamedColor(63, ColorName.Tan, 233, 208, 168));
        }
    }
}

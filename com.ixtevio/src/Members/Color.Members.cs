// Operations of Color: each calls the native IxteVio Core Devkit through Module1.
using System;

namespace com.ixtevio
{
    public partial class Color
    {
        /// <summary>
        /// The name and each color channel come from separate native calls, so reading red, green
        /// and blue costs three crossings.
        /// </summary>
        public virtual unsafe string getColorName()
        {
            return Module1.galrinia_Color_getColorName(unmanaged());
        }

        /// <summary>
        /// Returned as an int; the wrapper neither clamps nor checks the range.
        /// </summary>
        public virtual unsafe int getRed()
        {
            return Module1.galrinia_Color_getRed(unmanaged());
        }

        public virtual unsafe int getGreen()
        {
            return Module1.galrinia_Color_getGreen(unmanaged());
        }

        public virtual unsafe int getBlue()
        {
            return Module1.galrinia_Color_getBlue(unmanaged());
        }

        public unsafe Color(galrinia_Color* native)
        {
            // Stores the given pointer; the parameterless constructor leaves it null.
            _unmanaged = (galrinia_Color*)native;
        }

        public Color()
        {
        }
    }
}

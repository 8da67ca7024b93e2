namespace Callemex
{
    /// <summary>
    /// List of named colors for Kingdom.
    /// </summary>
    public enum ColorName
    {
        /// <summary>
        /// The default color.
        /// </summary>
        DefaultColor = 0,

        /// <summary>
        /// The color is red.
        /// </summary>
        Red = 0,

        /// <summary>
        /// The color is dark red.
        /// </summary>
        DarkRed = 1,

        /// <summary>
        /// The color is black.
        /// </summary>
        Black = 2,

        /// <summary>
        /// The color is gray.
        /// </summary>
        Gray = 3,

        /// <summary>
        /// The color is blue.
        /// </summary>
        Blue = 4,

        /// <summary>
        /// The color is green.
        /// </summary>
        Green = 5,

        /// <summary>
        /// The color is yellow.
        /// </summary>
        Yellow = 6,

        /// <summary>
        /// The color is magenta.
        /// </summary>
        Magenta = 7,

        /// <summary>
        /// The color is cyan.
        /// </summary>
        Cyan = 8,

        /// <summary>
        /// The color is dark blue.
        /// </summary>
        DarkBlue = 9,

        /// <summary>
        /// The color is dark green.
        /// </summary>
        DarkGreen = 10,

        /// <summary>
        /// The color is dark yellow.
        /// </summary>
        DarkYellow = 11,

        /// <summary>
        /// The color is dark magenta.
        /// </summary>
        DarkMagenta = 12,

        /// <summary>
        /// The color is dark cyan.
        /// </summary>
        DarkCyan = 13,

        /// <summary>
        /// The color is white.
        /// </summary>
        White = 14,

        /// <summary>
        /// The color is light gray.
        /// </summary>
        LightGray = 15,

        /// <summary>
        /// The color is orange.
        /// </summary>
        Orange = 16,

        /// <summary>
        /// The color is pink.
        /// </summary>
        Pink = 17,

        /// <summary>
        /// The color is salmon.
        /// </summary>
        Salmon = 18,

        /// <summary>
        /// The color is maroon.
        /// </summary>
        Maroon = 19,

        /// <summary>
        /// The color is violet.
        /// </summary>
        Violet = 20,

        /// <summary>
        /// The color is light yellow.
        /// </summary>
        LightYellow = 21,

        /// <summary>
        /// The color is light green.
        /// </summary>
        LightGreen = 22,

        /// <summary>
        /// The color is light pink.
        /// </summary>
        LightPink = 23,

        /// <summary>
        /// The color is brown.
        /// </summary>
        Brown = 24,

        /// <summary>
        /// The color is gold.
        /// </summary>
        Gold = 25,

        /// <summary>
        /// The color is hot pink.
        /// </summary>
        HotPink = 26,

        /// <summary>
        /// The color is deep gray.
        /// </summary>
        DeepGray = 27,

        /// <summary>
        /// The color is cadet blue.
        /// </summary>
        CadetBlue = 28,

        /// <summary>
        /// The color is goldenrod.
        /// </summary>
        Goldenrod = 29,

        /// <summary>
        /// The color is deep pink.
        /// </summary>
        DeepPink = 30,

        /// <summary>
        /// The color is dark gray.
        /// </summary>
        DarkGray = 31,

        /// <summary>
        /// The color is violent red.
        /// </summary>
        VioletRed = 32,

        /// <summary>
        /// The color is light goldenrod.
        /// </summary>
        LightGoldenrod = 33,

        /// <summary>
        /// The color is tomato.
        /// </summary>
        Tomato = 34,

        /// <summary>
        /// The color is dim gray.
        /// </summary>
        DimGray = 35,

        /// <summary>
        /// The color is slat blue.
        /// </summary>
        SlateBlue = 36,

        /// <summary>
        /// The color is orchid.
        /// </summary>
        Orchid = 37,

        /// <summary>
        /// The color is spring green.
        /// </summary>
        SpringGreen = 38,

        /// <summary>
        /// The color is light gold.
        /// </summary>
        LightGold = 39,

        /// <summary>
        /// The color is medium magenta.
        /// </summary>
        MediumMagenta = 40,

        /// <summary>
        /// The color is orange red.
        /// </summary>
        OrangeRed = 41,

        /// <summary>
        /// The color is sienna.
        /// </summary>
        Sienna = 42,

        /// <summary>
        /// The color is dodger blue.
        /// </summary>
        DodgerBlue = 43,

        /// <summary>
        /// The color is medium orchid.
        /// </summary>
        MediumOrchid = 44,

        /// <summary>
        /// The color is light spring green.
        /// </summary>
        LightSpringGreen = 45,

        /// <summary>
        /// The color is medium goldenrod yellow.
        /// </summary>
        MediumGoldenrodYellow = 46,

        /// <summary>
        /// The color is light salmon.
        /// </summary>
        LightSalmon = 47,

        /// <summary>
        /// The color is medium gray.
        /// </summary>
        MediumGray = 48,

        /// <summary>
        /// The color is deep sky blue.
        /// </summary>
        DeepSkyBlue = 49,

        /// <summary>
        /// The color is light orchid.
        /// </summary>
        LightOrchid = 50,

        /// <summary>
        /// The color is medium aquamarine.
        /// </summary>
        MediumAquamarine = 51,

        /// <summary>
        /// The color is goldenrod yellow.
        /// </summary>
        GoldenrodYellow = 52,

        /// <summary>
        /// The color is light magenta.
        /// </summary>
        LightMagenta = 53,

        /// <summary>
        /// The color is dark rosy brown.
        /// </summary>
        DarkRosyBrown = 54,

        /// <summary>
        /// The color is burly wood.
        /// </summary>
        Burlywood = 55,

        /// <summary>
        /// The color is turquoise.
        /// </summary>
        Turquoise = 56,

        /// <summary>
        /// The color is plum.
        /// </summary>
        Plum = 57,

        /// <summary>
        /// The color is rosy brown.
        /// </summary>
        RosyBrown = 58,

        /// <summary>
        /// The color is wheat.
        /// </summary>
        Wheat = 59,

        /// <summary>
        /// The color is light plum.
        /// </summary>
        LightPlum = 60,

        /// <summary>
        /// The color is lavender blush.
        /// </summary>
        LavenderBlush = 61,

        /// <summary>
        /// The color is light rosy brown.
        /// </summary>
        LightRosyBrown = 62,

        /// <summary>
        /// The color is tan.
        /// </summary>
        Tan = 63
    }
}

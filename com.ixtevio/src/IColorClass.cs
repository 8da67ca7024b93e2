namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// Color factory
    /// </summary>
    [Description("Provides methods pertaining to the Color class.")]
    public interface IColorClass 
    {
        /// <summary>
        /// <para>Constructs a Color object from the given color name.</para>
        /// <para>A color object representing the black color values (i.e. the RGB
        /// values will all be 255 but the name of the color will be
        /// the supplied one e.g. 'UNKNOWN') will be returned in case
        /// the supplied color name is not a valid IxteVio color.</para>
        /// <para> @param colorName the input color name.</para>
        /// </summary>
        [Description("Constructs a Color object from the given color name.\n" +
            "A color object representing the black color values (i.e. the RGB values will all be 255 but the name of the color will be the supplied one e.g. 'UNKNOWN') will be returned in case the supplied color name is not a valid IxteVio color.\n" +
            "   @param colorName the input color name.")]
        Color getColor(string colorName);
    }

}

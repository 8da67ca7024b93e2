namespace com.ixtevio
{
    using System.ComponentModel;

    /// <summary>
    /// <para>A color described by the red, green, and blue primary
    /// color components within the range of 0 to 255.
    /// Zero indicates no intensity and 255 indicates maximum intensity.
    /// The color black is (0,0,0), white is (255, 255, 255), red is
    /// (255, 0, 0), green is (0, 255, 0), and blue is (0, 0, 255).
    /// Values greater than 255 will indicate maximum intensity. </para> 
    /// </summary>
    [Description("A color described by the red, green, and blue primary color components within the range of 0 to 255.\n" +
        "Zero indicates no intensity and 255 indicates maximum intensity.\n" +
        "The color black is (0,0,0), white is (255, 255, 255), red is (255, 0, 0), green is (0, 255, 0), and blue is (0, 0, 255).\n" +
        "Values greater than 255 will indicate maximum intensity.")]
    public interface IColor 
    {
        /// <summary>
        /// <para>Return the color name for this color object.</para>
        /// <para>The returned color name will returned according to following criterias: </para>
        /// <para>1.) Return the color name given to the getColor method. </para>
        /// <para>2.) Return the color name that closest matches the supplied RGB values. </para>
        /// <para>3.) Return the 'UNKNOWN' color name in case the default constructor was used
        /// to create this object. </para>
        /// </summary>	
        [Description("Return the color name for this color object.\nThe returned color name will returned according to following criterias:\n1.) Return the color name given to the getColor method.\n2.) Return the color name that closest matches the supplied RGB values.\n3.) Return the 'UNKNOWN' color name in case the default constructor was\nused to create this object.")]
        string getColorName();

        /// <summary>Return this Color object's red part which is represented by an integer [zero to 255]</summary>
        [Description("Return this Color object's red part which is represented by an integer [zero to 255]")]
        int getRed();

        /// <summary> Return this Color object's green part which is represented by an integer [zero to 255]</summary>
        [Description("Return this Color object's green part which is represented by an integer [zero to 255]")]
        int getGreen();

        /// <summary>Return this Color object's blue part which is represented by an integer [zero to 255]</summary>
        [Description("Return this Color object's blue part which is represented by an integer [zero to 255]")]
        int getBlue();
    }
}

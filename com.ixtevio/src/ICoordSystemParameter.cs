namespace com.ixtevio
{
    using System.ComponentModel;
    /// <summary>
    /// <para>CoordSystemParameter mimics the serverUtil CoordSystemParameter.
    /// A parameter is only successfully populated by galrinia_CoordSystem
    /// when the type field is not GALRINIA_CSDT_Unknown. For instance,
    /// galrinia_csp_number_of_parameters is the number of parameters in a given
    /// coordinate system, but only if the parameter called 'number_of_parameters'
    /// exists. Therefore, if a data array were obtained by calling 
    /// galrinia_CoordinateSystem->getParameters(), only the element(s) that contained
    /// information would have the type field set to a valid value.     
    /// All other array elements would have the type field set
    /// to GALRINIA_CSDT_Unknown.</para>
    /// </summary>      
    [Description("CoordSystemParameter mimics the serverUtil CoordSystemParameter.")]
    public interface ICoordSystemParameter 
    {
        /// <summary>
        /// Returns the name of this parameter.
        /// </summary>
        [Description("Returns the name of this parameter.")]
        string getName();

        /// <summary>
        /// Names the new name for this parameter.
        /// </summary>
        [Description("Names the new name for this parameter.")]
        void setName(string name);
 
        /// <summary>
        /// <para>Returns the type of data for this parameter.</para>
        /// <para>The type mimics GALRINIA_DataType values for GALRINIA_CSDT_Double,
        /// GALRINIA_CSDT_Integer, and GALRINIA_CSDT_String. Note however that there is no
        /// corresponding server-side class for this client side package.</para>
        /// </summary> 
        [Description("Returns the type of data for this parameter.")]
        CoordSystemDataType dataType();

        /// <summary> Returns the string representation of the parameter.</summary>
        [Description("Returns the string representation of the parameter.")]
        string ToString();
        
        /// <summary>Returns the parameter value as a string</summary>
        [Description("Returns the parameter value as a string")]
        string stringValue();

        /// <summary>Returns the parameter value as a double</summary>
        [Description("Returns the parameter value as a double")]
        double doubleValue();

        /// <summary>Returns the parameter value as an integer</summary>
        [Description("Returns the parameter value as an integer")]
        int intValue();

        /// <summary>Sets the string value and set the type to string</summary>
        [Description("Sets the string value and set the type to string")]
        void setStringValue(string value);

        /// <summary>Sets the double value and set the type to double</summary> 		
        [Description("Sets the double value and set the type to double")]
        void setDoubleValue(double value);
        
        /// <summary>Sets the integer value and set the type to integer</summary>     
        [Description("Sets the integer value and set the type to integer")]
        void setIntValue(int value);
    }

}

/*
 * Lists the public properties of an object's runtime type, found by reflection.
 */
namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    using System;
    using System.Reflection;

    public class PropertyHelper
    {
        public static PropertyInfo[] Properties(object dataType)
        {
            Type type = dataType.GetType();
            return type.GetProperties();
        }
    }
}

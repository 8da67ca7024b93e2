/*
 * Turns a point written as text into a Point2D for TypeConverter users. Strings go to
 * StringToPointParser, and any other value goes to the base TypeConverter, which cannot convert
 * it.
 */
namespace Callemex.Geometry
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Converts a Point2D from the "X,Y" text that Point2D.ToString writes.
    /// </summary>
    public class Point2DConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            // Exactly two numbers are needed, X then Y. A null result, or any other count such as
            // three numbers, throws a FormatException that carries the text.
            var values = StringToPointParser.Parse(text);
            if (values == null || values.Count != 2)
            {
                throw new FormatException(text);
            }

            return new Point2D(values[0], values[1]);
        }
    }
}

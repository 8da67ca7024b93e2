using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Callemex.Entities.Properties;

namespace Callemex.Entities
{
    /// <summary>
    /// ReadCultureData class
    /// </summary>
    public static class ReadCultureData
    {
        /// <summary>
        /// Method to read the cultureLine from file
        /// </summary>
        /// <param name="cultureLine">an instance of CultureLine that needs a binary reader</param>
        /// <param name="reader">an instance of a binary reader</param>
        /// <param name="schema">project file schema</param>
        public static void Read(CultureLine cultureLine, BinaryReader reader, int schema)
        {
            if (cultureLine == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "CultureLine"));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "BinaryReader"));
            }

            // Fields must be read in exactly the order they were written, because BinaryReader has
            // no field markers. Moving or skipping one read shifts every later value and can throw
            // EndOfStreamException on a short stream.
            cultureLine.Value = reader.ReadString();
            cultureLine.ColorIndex = reader.ReadInt32();
            cultureLine.LineStyle = reader.ReadInt32();
            cultureLine.LineWidth = reader.ReadInt32();
            cultureLine.FillColor = reader.ReadInt32();
            cultureLine.FillPattern = reader.ReadInt32();
            cultureLine.Closure = reader.ReadInt32();
            // Schema 0 files end the line header after Closure. For those files the four fields
            // below are never read and keep whatever values the instance already had.
            if (schema >= 1)
            {
                cultureLine.CurvedLine = reader.ReadInt32();
                cultureLine.Unconformity = reader.ReadInt32();
                cultureLine.AddArrow = reader.ReadInt32();
                cultureLine.Alpha = reader.ReadInt32();
            }
            
            // The count is stored as an unsigned 16-bit value, but Convert.ToInt16 throws
            // OverflowException for any stored count above 32767 instead of wrapping it to a
            // negative number.
            cultureLine.Count = Convert.ToInt16(reader.ReadUInt16());

            // A count of zero reads no point data. Each point takes 32 bytes, so a count of 3
            // consumes 96 bytes after the count field.
            for (int index = 0; index < cultureLine.Count; index++)
            {
                // Points are appended to whatever CulturePoints already holds, so reading into a
                // reused CultureLine keeps its earlier points.
                cultureLine.CulturePoints.Add(GetCulturePoint(reader));
            }
        }

        /// <summary>
        /// Method to read a CultureCircle
        /// </summary>
        /// <param name="cultureCircle">an instance of CultureCircle that needs a binary reader</param>
        /// <param name="reader">an instance of a binary reader</param>
        /// <param name="schema">project file schema</param>
        public static void Read(CultureCircle cultureCircle, BinaryReader reader, int schema)
        {
            if (cultureCircle == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "CultureCircle"));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "BinaryReader"));
            }

            cultureCircle.Value = reader.ReadString();
            cultureCircle.ColorIndex = reader.ReadInt32();

            // In a circle the two points sit between ColorIndex and LineStyle, unlike a line,
            // where they come last after a count. Keep each shape's own order.
            cultureCircle.CentralPoint = GetCulturePoint(reader);
            cultureCircle.OuterPoint = GetCulturePoint(reader);

            cultureCircle.LineStyle = reader.ReadInt32();
            cultureCircle.LineWidth = reader.ReadInt32();
            cultureCircle.ColorIndex2 = reader.ReadInt32();
            cultureCircle.FillColor = reader.ReadInt32();
            cultureCircle.FillPattern = reader.ReadInt32();
            // Only schema 1 and later files store Alpha after FillPattern.
            if (schema >= 1)
            {
                cultureCircle.Alpha = reader.ReadInt32();
            }
        }

        /// <summary>
        /// Method to read a cultureRectangle
        /// </summary>
        /// <param name="cultureRectangle">an instance of cultureRectangle that needs a binary reader</param>
        /// <param name="schema">project file schema</param>
        /// <param name="reader">an instance of a binary reader</param>
        public static void Read(CultureRectangle cultureRectangle, BinaryReader reader, int schema)
        {
            if (cultureRectangle == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "CultureRectangle"));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "BinaryReader"));
            }

            cultureRectangle.Value = reader.ReadString();
            cultureRectangle.ColorIndex = reader.ReadInt32();

            cultureRectangle.TopLeft = GetCulturePoint(reader);
            cultureRectangle.BottomRight = GetCulturePoint(reader);

            cultureRectangle.LineStyle = reader.ReadInt32();
            cultureRectangle.LineWidth = reader.ReadInt32();
            cultureRectangle.ColorIndex2 = reader.ReadInt32();
            cultureRectangle.FillColor = reader.ReadInt32();
            cultureRectangle.FillPattern = reader.ReadInt32();
            // IsSquare precedes Alpha here, so for schema 1 and later files the last field of a
            // rectangle is Alpha, not IsSquare.
            cultureRectangle.IsSquare = reader.ReadInt32();
            if (schema >= 1)
            {
                cultureRectangle.Alpha = reader.ReadInt32();
            }
        }

        /// <summary>
        /// Method to read cultureSymbol
        /// </summary>
        /// <param name="cultureSymbol">an instance of cultureSymbol that needs a binary reader</param>
        /// <param name="schema">project file schema</param>
        /// <param name="reader">an instance of a binary reader</param>
        public static void Read(CultureSymbol cultureSymbol, BinaryReader reader, int schema)
        {
            if (cultureSymbol == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "CultureSymbol"));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "BinaryReader"));
            }

            // Symbols have no schema-dependent fields, so the schema argument is not used here.
            // The two strings are separated by the size, weight and point fields.
            cultureSymbol.TopText = reader.ReadString();
            cultureSymbol.ColorIndex = reader.ReadInt32();
            cultureSymbol.Size = reader.ReadSingle();
            cultureSymbol.Weight = reader.ReadInt32();

            cultureSymbol.Point = GetCulturePoint(reader);
            
            cultureSymbol.LeftText = reader.ReadString();
            cultureSymbol.SymbolId = reader.ReadInt32();
        }

        /// <summary>
        /// Method to read cultureText
        /// </summary>
        /// <param name="cultureText">an instance of cultureText that needs a binary reader</param>
        /// <param name="schema">project file schema</param>
        /// <param name="reader">an instance of a binary reader</param>
        public static void Read(CultureText cultureText, BinaryReader reader, int schema)
        {
            if (cultureText == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "CultureText"));
            }

            if (reader == null)
            {
                throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture,
                                                              Properties.Resources.ArgumentCannotBeNullOrEmpty,
                                                              "BinaryReader"));
            }

            cultureText.Value = reader.ReadString();
            cultureText.ColorIndex = reader.ReadInt32();
            // Size and Angle are 4-byte singles, not Int32, even though they sit beside Int32
            // fields.
            cultureText.Size = reader.ReadSingle();
            cultureText.Weight = reader.ReadInt32();

            cultureText.Point = GetCulturePoint(reader);
            
            // Like symbols, text has no schema-dependent fields, so the schema argument is not
            // used.
            cultureText.Angle = reader.ReadSingle();
        }

        /// <summary>
        /// Given a reader, create an instance of CulturePoint and read from binary file
        /// </summary>
        /// <param name="reader">an instance of a binary reader</param>
        /// <returns>an instance of CulturePoint</returns>
        private static CulturePoint GetCulturePoint(BinaryReader reader)
        {
            // Each point is read into a new instance, so shapes never share a CulturePoint.
            CulturePoint culturePoint = new CulturePoint();
            Read(culturePoint, reader);
            return culturePoint;
        }

        /// <summary>
        /// Method to read the culturePoint from file
        /// </summary>
        /// <param name="culturePoint">an instance of CulturePoint that needs a binary reader</param>
        /// <param name="reader">an instance of a binary reader</param>
        private static void Read(CulturePoint culturePoint, BinaryReader reader)
        {
            // The layout is X, Y, latitude, longitude as four 8-byte doubles. The order is fixed
            // by the file, and there is no null check because the only caller passes a new
            // instance.
            culturePoint.XValue = reader.ReadDouble();
            culturePoint.YValue = reader.ReadDouble();
            culturePoint.LatitudeValue = reader.ReadDouble();
            culturePoint.LongValue = reader.ReadDouble();
        }
    }
}

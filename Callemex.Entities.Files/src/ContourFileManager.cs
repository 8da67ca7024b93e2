/*
 * Reads a .CT8 contour file into a ContourSurface. GetContourSurface checks the path, then opens
 * two named streams of the compound file through CompoundFileAccess. The auxiliary parameters
 * stream fills the header, the display parameters and the bold settings. The contour data stream
 * then supplies the contour lines, color fill polygons, fault polygons, boundary and a closing
 * trailer of grid values. Each stream is read in order from one BinaryReader, and the visible
 * sections of each line depend on polygon flags from the auxiliary stream, so that stream has to
 * be read first.
 */
namespace Callemex.Entities.Files
{
    using System;
    using System.Globalization;
    using System.IO;
    using Callemex.IO;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using Callemex.Properties;
    using System.ServiceModel;

    /// <summary>
    /// The ContourFileManager class provides functionality for reading *.CT8 contour data file format.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class ContourFileManager
    {
        #region Fields
        private const string ContourDataStreamName = "Contour_Data";
        private const string AuxillaryParametersStreamName = "Auxillary_Parameters";
        /// <summary>
        /// Cookie expected at the start of the contour data stream; ReadContourDataHeader compares
        /// the leading characters it reads with this value ordinally.
        /// </summary>
        private const string CallemexCountourDataString = "CALLEMEX Contour Data\0";
        #endregion Fields

        #region Interface methods

        /// <summary>Reads the Contour data from the <paramref name="filePath" /> file and stores it in a ContourSurface object</summary>
        /// <param name="filePath">The *.CT8 contour data file.</param>
        /// <returns>Returns object containing contour data.</returns>
        [Pure]
        [ExcludeFromCodeCoverage]
        public static ContourSurface GetContourSurface(string filePath)
        {
            // A null, empty or whitespace path is not an error: it yields an empty surface whose
            // header and parameters are null, so its color bar getters return an empty string,
            // float.MaxValue and float.MinValue.
            if (ValidateFile(filePath))
            {
                return ReadContourDataFile(filePath);
            }

            return new ContourSurface();
        }

        #endregion

        #region Private methods

        /// <summary>Validates the file.</summary>
        /// <param name="filePath">The *.CT8 contour data file.</param>
        ///  <returns>Returns true if file is valid</returns>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static bool ValidateFile(string filePath)
        {
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return false;
            }

            // The existence check runs before the extension check, so a missing file reports
            // FileNotFoundException whatever its extension.
            if (!File.Exists(filePath))
            {
                throw new FileNotFoundException(Resources.FileNotFoundExceptionMessage);
            }

            var extension = System.IO.Path.GetExtension(filePath);

            // The comparison ignores case, so both "a.CT8" and "a.ct8" pass; any other extension,
            // including none (an empty string), throws FileFormatException naming it.
            if (string.Compare(".ct8", extension, StringComparison.CurrentCultureIgnoreCase) != 0)
            {
                throw new FileFormatException(
                    string.Format(CultureInfo.CurrentCulture, Properties.Resources.ContourFileNotSupported, extension));
            }

            return true;
        }

        /// <summary>In-direct Continuation to Read Contour data file</summary>
        /// <param name="contourFilePath">The *.CT8 contour data file.</param>
        /// <returns>Returns the contour data.</returns>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static ContourSurface ReadContourDataFile(string contourFilePath)
        {
            var surface = new ContourSurface();

            // The compound file access object is disposed after both streams are read; each stream
            // is disposed before the next one is opened.
            using (var compoundFileReader = new CompoundFileAccess())
            {
                // This stream must come first: ReadContourLines calls
                // ComputeVisibleSectionIndexes, which reads surface.ContourParameters.PolygonFlags
                // set here.
                using (var reader = compoundFileReader.GetCompoundFileStream(contourFilePath, AuxillaryParametersStreamName))
                {
                    ReadContourAuxillaryParametersStream(surface, reader);
                }

                using (var reader = compoundFileReader.GetCompoundFileStream(contourFilePath, ContourDataStreamName))
                {
                    ReadContourSurfaceStream(surface, reader);
                }
            }

            return surface;
        }

        /// <summary>Reads the contour auxillary parameters stream.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="streamReader">The stream reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadContourAuxillaryParametersStream(ContourSurface surface, Stream streamReader)
        {
            // Fields are read in file order, and an EndOfStreamException marks a shorter record.
            // The fallbacks in the catch apply only when the stream ends early; a complete record
            // keeps a bold value of 0 exactly as read.
            try
            {
                using (var reader = new BinaryReader(streamReader))
                {
                    surface.ContourHeader = new ContourHeader();
                    // Sentinel: if the stream ends before the bold value is reached, the catch
                    // still sees MaxValue and substitutes ContourParameters.ContourMax.
                    surface.BoldValue = float.MaxValue;
                    surface.ContourHeader.Cookie = reader.ReadInt32(); //nCookie, int
                    surface.ContourHeader.Version = reader.ReadInt32(); //nVersion, int
                    surface.ContourHeader.ColorBarDataMin = reader.ReadSingle(); //fColorBarDataMin, float
                    surface.ContourHeader.ColorBarDataMax = reader.ReadSingle(); //fColorBarDataMax, float
                    surface.ContourHeader.MapType = reader.ReadInt32(); //nMapType, int
                    surface.ContourHeader.SeismicType = reader.ReadInt32(); //nSeismicType, int
                    surface.ContourHeader.Flag = reader.ReadInt32(); //Flag, int
                    surface.ContourHeader.Visible = reader.ReadInt32(); //Visible, int
                    // The color bar path is a fixed block of MaxPathSize (260) characters, and the
                    // NUL padding is trimmed from both ends of the resulting string.
                    surface.ContourHeader.ColorBar = reader.ReadChars(ContourHeader.MaxPathSize); //lpColorBar, TCHAR[260]
                    surface.ContourHeader.ColorBarPath = new string(surface.ContourHeader.ColorBar);
                    surface.ContourHeader.ColorBarPath = surface.ContourHeader.ColorBarPath.Trim('\0');

                    // Start Reading ContourParameters.
                    surface.ContourParameters = new ContourParameters();
                    // ContourParameters consumes its own block from the same reader, so the fields
                    // after it start exactly where that method stops.
                    surface.ContourParameters.ReadContourParameters(reader);
                    surface.FaultPolygonId = reader.ReadInt32(); //m_idFaultPoly, int
                    surface.FillColor = reader.ReadInt32(); //m_iFillColor, int
                    surface.SeismicTypeId = reader.ReadInt32(); //idSeismicType, int
                    surface.DepthTypeId = reader.ReadInt32(); //idDepthType, int
                    surface.ContourClean = reader.ReadInt32(); //iContourClean, int
                    surface.DetailThresholdSize = reader.ReadSingle(); //fDetailThresholdSize, float
                    
                    // Starting from version #16, Versions 15 and earlier do not contain following parameters.
                    surface.BoldValue = reader.ReadSingle(); //Bold value
                    surface.BoldInterval = reader.ReadInt32(); //Bold interval
                    surface.DisplayAnnotations = reader.ReadInt32(); //Display annotations
                }
            }
            catch (EndOfStreamException)
            {
                // If the stream ended inside the header, ContourParameters is still null and there
                // is nothing to derive defaults from, so the partly filled header is kept as it
                // is.
                if (surface.ContourParameters == null)
                {
                    return;
                }

                // A bold value read as 0 falls back to the contour minimum, and one still at the
                // MaxValue sentinel falls back to the maximum. Example: the stream ends right
                // after DetailThresholdSize, so BoldValue stays MaxValue and becomes ContourMax.
                if (Converter.IsFloatEqual(surface.BoldValue, 0f))
                {
                    surface.BoldValue = surface.ContourParameters.ContourMin;
                }
                
                if (Converter.IsFloatEqual(surface.BoldValue, float.MaxValue))
                {
                    surface.BoldValue = surface.ContourParameters.ContourMax;
                }
                
                if (surface.BoldInterval == 0)
                {
                    // Version 15 and earlier do not have Contour Bold Value.
                    surface.BoldInterval = surface.ContourParameters.ContourIncrementAnnotation;
                }
            }
        }

        /// <summary>Reads the contour surface stream.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="streamReader">The stream reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadContourSurfaceStream(ContourSurface surface, Stream streamReader)
        {
            // One BinaryReader is shared by all section readers, and each consumes exactly its own
            // section. Reordering these calls, or changing how many fields a section reads, shifts
            // every later read.
            using (var reader = new BinaryReader(streamReader))
            {
                // If strCookie != "CALLEMEX Contour Data", then illegal file format
                ReadContourDataHeader(surface, reader);
                ReadContourLines(surface, reader);
                ReadColorFillPolygons(surface, reader);
                ReadFaultPolygons(surface, reader);
                ReadFaultBoundaryAndTrailer(surface, reader);
            }
        }

        /// <summary>Reads the contour data header.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="reader">The Binary reader.</param>
       [Pure]
       [ExcludeFromCodeCoverage]
        private static void ReadContourDataHeader(ContourSurface surface, BinaryReader reader)
        {
            // Reads 17 characters and compares them ordinally with the cookie constant; any
            // difference throws InvalidOperationException and aborts reading the whole file.
            if (string.CompareOrdinal(new string(reader.ReadChars(17)), CallemexCountourDataString) != 0)
            {
                throw new InvalidOperationException();
            }

            // The entry count is stored negated, so a stored -3 gives three entries and a stored
            // zero or positive value gives none. Each entry is a 10-character key followed by an
            // int, and a repeated key makes Dictionary.Add throw ArgumentException.
            int nItems = -reader.ReadInt32();
            for (int i = 0; i < nItems; i++)
            {
                surface.DataHeaderParameters.Add(new string(reader.ReadChars(10)), reader.ReadInt32());
            }
        }

        /// <summary>Reads the contour lines.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="reader">The Binary reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadContourLines(ContourSurface surface, BinaryReader reader)
        {
            // Each line is a record count followed by one fixed-size record per point: previous
            // X/Y, X/Y, two fault flags, level, order, closed flag, hachure type and angle, value,
            // and four ignored ints.
            int nPolyCount = reader.ReadInt32();
            for (int i = 0; i < nPolyCount; i++)
            {
                var contourLine = new ContourLine();
                int nPointCount = reader.ReadInt32();

                for (int j = 0; j < nPointCount; j++)
                {
                    double prevX = reader.ReadDouble();
                    double prevY = reader.ReadDouble();
                    double x = reader.ReadDouble();
                    double y = reader.ReadDouble();
                    int prevFault = reader.ReadInt32();
                    int fault = reader.ReadInt32();

                    // The first record also contributes its current point, paired with the earlier
                    // fault flag, so the list starts with (x, y) and then collects each record's
                    // previous point.
                    if (j == 0)
                    {
                        contourLine.Points.Add(new Callemex.Geometry.Point2D(x, y));
                        contourLine.Faults.Add(prevFault == 1);
                    }

                    // Level, order, closed flag, hachure values and value repeat in every record
                    // and are overwritten each time, so the line keeps the values from its last
                    // record.
                    contourLine.Level = reader.ReadInt32();
                    contourLine.Order = reader.ReadInt32();
                    contourLine.IsClosed = reader.ReadInt32() == 1;

                    // The previous point of a closed line's last record is skipped. Example: three
                    // records give four points for an open line and three for a closed one, and
                    // Faults grows in step with Points.
                    if (!contourLine.IsClosed || j != nPointCount - 1)
                    {
                        contourLine.Points.Add(new Callemex.Geometry.Point2D(prevX, prevY));
                        contourLine.Faults.Add(fault == 1);
                    }

                    contourLine.HachureType = reader.ReadInt32();
                    contourLine.HachureAngle = reader.ReadDouble();
                    // Rounded to six decimal places, so 1500.0000004 is stored as 1500.
                    contourLine.Value = Math.Round(reader.ReadDouble(), 6);

                    // Reads extra dummy bytes, not used for now
                    for (int k = 0; k < 4; k++)
                    {
                        reader.ReadInt32();
                    }
                }

                // Compute visible sections
                contourLine.VisibleSectionIndexes = ComputeVisibleSectionIndexes(surface, contourLine);
                surface.ContourLines.Add(contourLine);
            }
        }

        /// <summary>Reads the color fill polygons.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="reader">The Binary reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadColorFillPolygons(ContourSurface surface, BinaryReader reader)
        {
            // Each polygon has a point count and, per point, an X, a Y and an int level. Only the
            // first point's level is kept, and a polygon with no points keeps Level 0.
            int nPolyCount = reader.ReadInt32();
            for (int i = 0; i < nPolyCount; i++)
            {
                var colorFault = new ContourColorFillFaultPolygon();
                int nPoints = reader.ReadInt32();
                for (int j = 0; j < nPoints; j++)
                {
                    colorFault.Points.Add(new Callemex.Geometry.Point2D(reader.ReadDouble(), reader.ReadDouble()));
                    int lev = reader.ReadInt32();
                    if (j == 0)
                    {
                        colorFault.Level = lev;
                    }
                }

                surface.ColorFillFaultPolygons.Add(colorFault);
            }
        }

        /// <summary>Reads the fault polygons.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="reader">The Binary reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadFaultPolygons(ContourSurface surface, BinaryReader reader)
        {
            // Fault polygons are a polygon count, then for each polygon a point count and X/Y
            // double pairs, with no per-point extras.
            int nPolyCount = reader.ReadInt32();
            for (int i = 0; i < nPolyCount; i++)
            {
                var faultPolygon = new ContourFaultPolygon();
                int pointsCount = reader.ReadInt32();

                for (int j = 0; j < pointsCount; j++)
                {
                    faultPolygon.Points.Add(new Callemex.Geometry.Point2D(reader.ReadDouble(), reader.ReadDouble()));
                }

                surface.FaultPolygons.Add(faultPolygon);
            }
        }

        /// <summary>Reads the fault boundary and trailer.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="reader">The Binary reader.</param>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static void ReadFaultBoundaryAndTrailer(ContourSurface surface, BinaryReader reader)
        {
            {
                // Boundary index entries are int pairs; the first int of each pair is kept and the
                // second is read and discarded to keep the reader aligned.
                var vertexCount = reader.ReadInt32();
                for (int i = 0; i < vertexCount; i++)
                {
                    surface.BoundaryIndex.Add(reader.ReadInt32());
                    reader.ReadInt32();
                }
            }

            {
                // Boundary points are stored as three doubles each; X and Y are kept and the third
                // value is skipped.
                int vertexCount = reader.ReadInt32();
                for (int i = 0; i < vertexCount; i++)
                {
                    surface.BoundaryPoints.Add(new Callemex.Geometry.Point2D(reader.ReadDouble(), reader.ReadDouble()));
                    reader.ReadDouble();
                }
            }

            // A trailer closes the stream: min, max and increment as doubles, the level count as
            // an int, then the point spacing as a double.
            surface.ContourMin = reader.ReadDouble();
            surface.ContourMax = reader.ReadDouble();
            surface.ContourInc = reader.ReadDouble();
            surface.ContourLevel = reader.ReadInt32();
            surface.DistanceXY = reader.ReadDouble();
        }

        /// <summary>Computes the visible section indexes.</summary>
        /// <param name="surface">The Contour surface.</param>
        /// <param name="contourLine">The Contour line.</param>
        /// <returns>Collection of pairs of visible section indexes</returns>
        [Pure]
        [ExcludeFromCodeCoverage]
        private static System.Collections.Generic.List<Pair<int, int>> ComputeVisibleSectionIndexes(
            ContourSurface surface, 
            ContourLine contourLine)
        {
            // Holds pairs of inclusive point indexes. For a closed line an end index may reach or
            // pass Points.Count, and GetPointsByIndexes wraps such indexes back to the start.
            var result = new System.Collections.Generic.List<Pair<int, int>>();
            if (contourLine.Points.Count > 0)
            {
                // Count of visible points
                int m = contourLine.Points.Count;
                // For a closed line m equals Points.Count, so the final loop index wraps to the
                // first point; for an open line m is reduced by one.
                if (!contourLine.IsClosed)
                {
                    --m;
                }

                // If bit 0x0010 of PolygonFlags is set, or the line has no fault flags, faults are
                // ignored and the whole line from 0 to m forms one section.
                if (((int)surface.ContourParameters.PolygonFlags & 0x0010) != 0 || 
                    contourLine.Faults.Count == 0)
                {
                    result.Add(new Pair<int, int> { Item1 = 0, Item2 = m });
                    return result;
                }

                // Create visible sections by faults
                for (int i = 0; i <= m; i++)
                {
                    // A false flag marks a visible point: consecutive visible indexes extend the
                    // last pair and a gap starts a new one. Example, closed line with 5 points and
                    // flags F,F,T,F,F: m is 5, giving (0,1) and (3,5), because index 5 reads flag
                    // 0.
                    if (!contourLine.Faults[i % m])
                    {
                        int k = result.Count;
                        if (k == 0 || result[k - 1].Item2 != i - 1)
                        {
                            result.Add(new Pair<int, int> { Item1 = i, Item2 = i });
                        }
                        else
                        {
                            result[k - 1].Item2 = i;
                        }
                    }
                }

                // Continuing the example: (3,5) ends at m and (0,1) starts at 0, so the last pair
                // becomes (3,6) and the first is removed. GetPointsByIndexes(3,6) then yields
                // points 3, 4, 0 and 1.
                if (contourLine.IsClosed && 
                    result.Count >= 2 && 
                    result[0].Item1 == 0 && 
                    result[result.Count - 1].Item2 == m)
                {
                    // The last segment includes the first segment - attach first to last.
                    // otherwise they are supposed to be unconnected due to fault
                    result[result.Count - 1].Item2 += result[0].Item2;
                    result.RemoveAt(0);
                }
            }

            // The result is empty when the line has no points.
            return result;
        }

        #endregion
    }
}

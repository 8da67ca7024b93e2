/*
 * Reads posted navigation text files and turns them into NavigationLine objects, each holding the
 * NavigationShotpoint records of consecutive rows that share a line name. In the fixed-column
 * path, GetLines cuts every row by start/length pairs from NavigationFileParsingInformation.
 * ParseLocationPair and ParseLatittudeLongitude extract the coordinates from each row,
 * ToDecimalDegree converts the latitude/longitude text, and ValidData decides whether the row is
 * kept. The delimited strategy instead calls GetLinesFromFile, GetDelimiter and GetRow to split
 * rows, and reuses ToDecimalDegree. The class holds no fields, so every call works only on its
 * arguments and the file it opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Callemex.Segy.SegyNavigationFiles
{
    /// <summary>
    ///     Navigation File Service Implementation
    /// </summary>
    public class NavigationService : INavigationService, INavigationStrategy
    {
        #region INavigationService Members

        /// <summary>
        ///     Reads lines from a Posted Navigation File
        /// </summary>
        /// <param name="filePath">File Path.</param>
        /// <param name="skipCount">Skip Count.</param>
        /// <param name="navigationFileParsingInformation">Navigation File Parsing Information.</param>
        /// <param name="navigationParsingErrorInformation">Navigation Parsing Error Information.</param>
        /// <returns> Navigation Lines. </returns>
        public Collection<NavigationLine> GetLines( string filePath, int skipCount, NavigationFileParsingInformation navigationFileParsingInformation, NavigationParsingErrorInformation navigationParsingErrorInformation )
        {
            // With either information object missing, nothing is read and an empty collection
            // comes back; the error information is not touched.
            if ( navigationFileParsingInformation == null || navigationParsingErrorInformation == null )
            {
                return new Collection<NavigationLine>(  );
            }

            // Columns are zero-based start/length pairs. They are copied once here, and each row
            // clamps its own local copies so a short row cannot change the settings for later
            // rows.
            int nameStart = navigationFileParsingInformation.NameStart;
            int nameLength = navigationFileParsingInformation.NameLength;
            int shotpointStart = navigationFileParsingInformation.ShotpointStart;
            int shotpointLength = navigationFileParsingInformation.ShotpointLength;
            int navigationXStart = navigationFileParsingInformation.NavigationStartX;
            int navigationXLength = navigationFileParsingInformation.NavigationLengthX;
            int navigationYStart = navigationFileParsingInformation.NavigationStartY;
            int navigationYLength = navigationFileParsingInformation.NavigationLengthY;
            int navigationLatitudeStart = navigationFileParsingInformation.NavigationStartLatitude;
            int navigationLatitudeLength = navigationFileParsingInformation.NavigationLengthLatitude;
            int navigationLongitudeStart = navigationFileParsingInformation.NavigationStartLongitude;
            int navigationLongitudeLength = navigationFileParsingInformation.NavigationLengthLongitude;
            int directionLatitudeStart = navigationFileParsingInformation.NavigationLatitudeDirectionStart;
            int directionLatitudeLength = navigationFileParsingInformation.NavigationLatitudeDirectionLength;
            int directionLongitudeStart = navigationFileParsingInformation.NavigationLongitudeDirectionStart;
            int directionLongitudeLength = navigationFileParsingInformation.NavigationLongitudeDirectionLength;

            var navigationLines = new Collection<NavigationLine>(  );
            // The row counter restarts at zero on every call and counts only rows after the
            // skipped ones, so ErrorLineNumber 1 is the first row read after the skip.
            navigationParsingErrorInformation.ErrorLineNumber = 0;
            string previousName = string.Empty;
            NavigationLine navigationLine = null;
            // The control-character set is built once per call rather than once per row.
            var specialCharacters = GetSpecialCharacters(  );
            using ( var streamReader = new StreamReader( filePath ) )
            {
                string line;
                // skipCount is tested before it is decremented, so a skipCount of 3 drops exactly
                // the first three rows, and zero or a negative value drops none.
                while ( ( line = streamReader.ReadLine(  ) ) != null )
                {
                    // See if the file needs to be skipped
                    if ( skipCount-- > 0 )
                    {
                        continue;
                    }

                    // Remove training windows escape endline characters.
                    var rawLine = line.TrimEnd( specialCharacters );
                    // ErrorLine and ErrorLineNumber are set before any checks. After a failure
                    // they name the last row reached, and blank rows still advance the number.
                    navigationParsingErrorInformation.ErrorLine = rawLine;

                    navigationParsingErrorInformation.ErrorLineNumber++;
                    if ( string.IsNullOrWhiteSpace( rawLine ) )
                    {
                        continue;
                    }

                    // Example: nameStart 10 and nameLength 8 on a 14-character row clamp to 4
                    // characters. A start at or past the row's end gives a length of zero or less,
                    // and that row is skipped.
                    int nameLengthLocal = nameLength;
                    int shotpointLengthLocal = shotpointLength;

                    if ( ( nameStart + nameLength ) > rawLine.Length )
                    {
                        nameLengthLocal = rawLine.Length - nameStart;
                    }

                    if ( ( shotpointStart + shotpointLength ) > rawLine.Length )
                    {
                        shotpointLengthLocal = rawLine.Length - shotpointStart;
                    }

                    if ( nameLengthLocal <= 0 || shotpointLengthLocal <= 0 )
                    {
                        continue;
                    }

                    // Trimming removes the padding that fixed-width columns carry, so " L101  "
                    // and "L101" are the same line name.
                    string name = rawLine.Substring( nameStart, nameLengthLocal ).Trim(  );
                    string shotPoint = rawLine.Substring( shotpointStart, shotpointLengthLocal ).Trim(  );

                    // We have a blank name or shotpoint, move on
                    if ( string.IsNullOrWhiteSpace( name ) || string.IsNullOrWhiteSpace( shotPoint ) )
                    {
                        continue;
                    }

                    // Only consecutive rows are grouped. Names A, A, B, A give three
                    // NavigationLine objects, two of them named A. A line whose rows all failed
                    // ValidData is dropped when the next name starts.
                    if ( previousName != name )
                    {
                        if ( navigationLine != null && navigationLine.NavigationShotpoints.Count > 0 )
                        {
                            navigationLines.Add( navigationLine );
                        }
                        navigationLine = new NavigationLine { Name = name };
                    }
                    previousName = name;

                    double x;
                    double y;
                    // Either coordinate comes back as NaN when its column lies outside the row or
                    // is not a number.
                    ParseLocationPair( rawLine, navigationXStart, navigationYStart, out x, out y, ref navigationYLength, ref navigationXLength );

                    double latitude;
                    double longitude;
                    // Latitude and longitude come back as NaN when their columns are missing or
                    // the text cannot be converted.
                    ParseLatittudeLongitude( directionLongitudeLength, directionLatitudeLength, directionLongitudeStart, navigationLongitudeStart, directionLatitudeStart, rawLine, navigationLatitudeStart, out latitude, ref navigationLatitudeLength, out longitude, ref navigationLongitudeLength );

                    // A row that fails ValidData adds no shotpoint, but it has already started or
                    // continued its named line above.
                    if ( ValidData( x, y, latitude, longitude ) )
                    {
                        navigationLine?.NavigationShotpoints.Add( new NavigationShotpoint
                                                                 {
                                                                     Shotpoint = shotPoint,
                                                                     XLocation = x,
                                                                     YLocation = y,
                                                                     Latitude = latitude,
                                                                     Longitude = longitude
                                                                 } );
                    }
                }
            }

            // The last line is added here because no later name change flushes it; like the
            // others, it is dropped when it has no shotpoints.
            if ( navigationLine != null && navigationLine.NavigationShotpoints.Count > 0 )
            {
                navigationLines.Add( navigationLine );
            }

            return navigationLines;
        }

        /// <summary>
        ///     Gets the delimiter.
        /// </summary>
        /// <param name="lineArray">The line array.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">lineArray</exception>
        /// <exception cref="ArgumentNullException">Argument lineArray cannot be null. </exception>
        public string GetDelimiter( ICollection<string> lineArray )
        {
            if ( lineArray == null )
            {
                throw new ArgumentNullException( "lineArray" );
            }

            // Tabs and commas are counted over all sample rows together, not per row.
            int numberOfTabs = 0;
            int numberOfCommas = 0;
            foreach ( string line in lineArray )
            {
                numberOfTabs += line.Count( f => f == '\t' );
                numberOfCommas += line.Count( f => f == ',' );
            }

            // The threshold is an average of three separators per row. For example, 10 rows with
            // 30 commas pick ",". Commas are tested before tabs, and an empty collection also
            // returns "," because 0 >= 0.
            if ( numberOfCommas >= ( lineArray.Count * 3 ) )
            {
                return ",";
            }

            if ( numberOfTabs >= ( lineArray.Count * 3 ) )
            {
                return "\t";
            }

            // For the fallback, the delimited strategy takes the first character of this string,
            // so it splits on a single space.
            return "  ";
        }

        /// <summary>
        ///     Gets the row.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns></returns>
        public string[] GetRow( string line, char delimiter )
        {
            if ( line == null )
            {
                return null;
            }

            // RemoveEmptyEntries treats runs of the delimiter as one separator. An empty field
            // between two delimiters therefore disappears, and later fields move one index left.
            return line.TrimEnd( new[] { '\r', '\n' } ).Split( new[] { delimiter }, StringSplitOptions.RemoveEmptyEntries );
        }

        /// <summary>
        ///     Decimates the navigation line shotpoints.
        /// </summary>
        /// <param name="navigationLines">The navigation lines.</param>
        /// <param name="decimateCount">The decimate count.</param>
        public void DecimateNavigationLineShotpoints( IEnumerable<NavigationLine> navigationLines, int decimateCount )
        {
            if ( navigationLines == null )
            {
                return;
            }

            foreach ( var navigationLine in navigationLines )
            {
                // Lines with no more shotpoints than decimateCount are left as they are.
                if ( navigationLine.NavigationShotpoints.Count <= decimateCount )
                {
                    continue;
                }

                // The numbers returned are 1-based, hence index - 1. ToList materialises the
                // selection before Clear; a lazy query would otherwise read the collection after
                // it was emptied.
                var decimatedList = SegyFileAccessor.GetDecimatedTraceNumbers( 1, navigationLine.NavigationShotpoints.Count, decimateCount ).Select( index => navigationLine.NavigationShotpoints[index - 1] ).ToList(  );
                navigationLine.NavigationShotpoints.Clear(  );
                navigationLine.NavigationShotpoints.AddRange( decimatedList );
            }
        }

        #endregion

        /// <summary>
        ///     Gets the lines from file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="numberOfLines">Number of lines.</param>
        /// <returns>Collection of String.</returns>
        public ICollection<string> GetLinesFromFile( string filePath, int numberOfLines )
        {
            var lineArray = new Collection<string>(  );
            int i = 0;
            using ( var streamReader = new StreamReader( filePath ) )
            { 
                string line;
                // ReadLine runs before the counter is checked, so once the limit is reached one
                // extra line is read and discarded. A numberOfLines of zero or less returns an
                // empty collection.
                while ( ( line = streamReader.ReadLine(  ) ) != null && i++ < numberOfLines )
                {
                    lineArray.Add( line );
                }
            }

            return lineArray;
        }

        /// <summary>
        ///     Gets the skip count for H.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public int GetSkipCountForH( string filePath )
        {
            int skipCount = 0;
            using ( var streamReader = new StreamReader( filePath ) )
            {
                string line;
                while ( ( line = streamReader.ReadLine(  ) ) != null )
                {
                    // A row counts as header when it is empty, starts with 'H', or starts with "
                    // H". Counting stops at the first other row. For example, "H01", " H02", ""
                    // and then "S1" give 3.
                    if ( line.Any(  ) && line[0] != 'H' && ( line.Length <= 1 || line.Substring( 0, 2 ) != " H" ) )
                    {
                        break;
                    }

                    skipCount++;
                }
            }

            return skipCount;
        }

        /// <summary>
        ///     Guesses the navigation file format from the file extension
        /// </summary>
        /// <param name="filePath"> File we are in charge of attempting to read </param>
        /// <returns> Guessed navigation file format </returns>
        public NavigationFileFormat GuessFormat( string filePath )
        {
            // Path.GetExtension returns an empty string for a path without an extension, which
            // falls through to Delimited.
            string extension = Path.GetExtension( filePath );
            // The match is case-insensitive, so ".UKO", ".ukooa" and ".uko90" all pick Ukooa.
            if ( extension != null && extension.StartsWith( ".uko", StringComparison.OrdinalIgnoreCase ) )
            {
                return NavigationFileFormat.Ukooa;
            }

            // This test is case-sensitive and matches anywhere in the extension: ".sp1" picks
            // SegP1, but ".P1" falls through to Delimited.
            if ( extension != null && extension.Contains( "p1" ) )
            {
                return NavigationFileFormat.SegP1;
            }

            return NavigationFileFormat.Delimited;
        }

        /// <summary>
        ///     Creates the strategy for UKOOA.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>
        ///     NavigationFileUkooaFormat.
        /// </returns>
        public INavigationFileParsingStrategy CreateUkooaStrategy( string filePath )
        {
            return new NavigationFileUkooaFormat( filePath );
        }

        /// <summary>
        ///     Creates the strategy for SegP1.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>
        ///     NavigationFileSegP1Format
        /// </returns>
        public INavigationFileParsingStrategy CreateSegP1Strategy( string filePath )
        {
            return new NavigationFileSegP1Format( filePath );
        }

        /// <summary>
        ///     Creates the strategy for columnar.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        /// <returns>
        ///     INavigationFileParsingStrategy.
        /// </returns>
        public INavigationFileParsingStrategy CreateColumnarStrategy( string filePath, NavigationFileParsingInformation navigationFileParsingInformation )
        {
            return new NavigationFileUserSpecifiedColumnarFormat( filePath, navigationFileParsingInformation );
        }

        /// <summary>
        ///     Creates the strategy for delimited.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        /// <returns>
        ///     INavigationFileParsingStrategy.
        /// </returns>
        public INavigationFileParsingStrategy CreateDelimitedStrategy( string filePath, NavigationFileParsingInformation navigationFileParsingInformation )
        {
            // The delimited strategy's constructor stamps Delimited into the passed information
            // object, so the caller's instance is changed. The file is read only when
            // NavigationLines is first accessed.
            return new NavigationsFileUserSpecifiedDelimitedFormat( filePath, navigationFileParsingInformation );
        }

        private static bool ValidData( double x, double y, double latitude, double longitude )
        {
            // A row must carry at least one complete pair. For example, x and y valid with
            // latitude NaN passes, while x NaN and longitude NaN fails.
            if ( ( double.IsNaN( x ) || double.IsNaN( y ) ) && ( double.IsNaN( latitude ) || double.IsNaN( longitude ) ) )
            {
                return false;
            }

            // Latitude must lie in [-90, 90] and longitude in [-180, 180]; a NaN value skips its
            // range check.
            if ( !double.IsNaN( latitude ) )
            {
                if ( latitude < -90 || latitude > 90 )
                {
                    return false;
                }
            }

            if ( !double.IsNaN( longitude ) )
            {
                if ( longitude < -180 || longitude > 180 )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Gets the special characters.
        /// </summary>
        /// <returns></returns>
        private static char[] GetSpecialCharacters()
        {
            // This covers every character for which char.IsControl is true, including tab,
            // carriage return and line feed, so trailing tabs are trimmed along with line endings.
            return Enumerable.Range( 0, char.MaxValue + 1 )
                .Select( i => (char)i )
                .Where( char.IsControl )
                .ToArray();
        
        }

        #region Private Methods

        /// <summary>
        ///     Parses the latittude longitude.
        /// </summary>
        /// <param name="longitudeDirectionLength">Length of the longitude direction.</param>
        /// <param name="latitudeDirectionLength">Length of the latitude direction.</param>
        /// <param name="longitudeDirectionStart">The longitude direction start.</param>
        /// <param name="longStart">The long start.</param>
        /// <param name="latitudeDirectionStart">The latitude direction start.</param>
        /// <param name="line">The line.</param>
        /// <param name="latStart">The lat start.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="latLength">Length of the lat.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="longLength">Length of the long.</param>
        private void ParseLatittudeLongitude( int longitudeDirectionLength, int latitudeDirectionLength, int longitudeDirectionStart, int longStart, int latitudeDirectionStart, string line, int latStart, out double latitude, ref int latLength, out double longitude, ref int longLength )
        {
            // NaN is the result for every early exit below.
            latitude = double.NaN;
            longitude = double.NaN;

            int latLengthLocal = latLength;
            int longLengthLocal = longLength;

            // The column lengths are clamped to the row end in the same way as the name and
            // shotpoint.
            if ( ( latStart + latLength ) > line.Length )
            {
                latLengthLocal = line.Length - latStart;
            }

            if ( ( longStart + longLength ) > line.Length )
            {
                longLengthLocal = line.Length - longStart;
            }

            // If either column is missing entirely, both values stay NaN, so a latitude is never
            // returned without its longitude.
            if ( latLengthLocal <= 0 || longLengthLocal <= 0 )
            {
                return;
            }

            string lat = line.Substring( latStart, latLengthLocal ).Trim(  );
            string lon = line.Substring( longStart, longLengthLocal ).Trim(  );

            string latDirection = "N";
            string lonDirection = "E";
            // Direction columns are used only when both of their lengths are positive; otherwise
            // the defaults N and E apply.
            if ( latitudeDirectionLength > 0 && longitudeDirectionLength > 0 )
            {
                // Math.Min clamps each direction column to the row. A start past the row's end
                // gives zero or less and keeps the default letter.
                int latDirectionLengthLocal = Math.Min( latitudeDirectionLength, line.Length - latitudeDirectionStart );
                int lonDirectionLengthLocal = Math.Min( longitudeDirectionLength, line.Length - longitudeDirectionStart );
                if ( latDirectionLengthLocal > 0 )
                {
                    latDirection = line.Substring( latitudeDirectionStart, latDirectionLengthLocal ).Trim(  );
                }

                if ( lonDirectionLengthLocal > 0 )
                {
                    lonDirection = line.Substring( longitudeDirectionStart, lonDirectionLengthLocal ).Trim(  );
                }
            }

            char lastLatCharacter = lat.LastOrDefault(  );
            char lastLonCharacter = lon.LastOrDefault(  );

            // Only uppercase letters count as a direction that is already present. For example,
            // "45.5n" becomes "45.5nN", which ToDecimalDegree cannot parse, giving NaN.
            switch ( lastLatCharacter )
            {
                case 'N':

                case 'S':
                    break;
                default:
                    lat += latDirection;
                    break;
            }

            switch ( lastLonCharacter )
            {
                case 'E':
                case 'W':
                    break;
                default:
                    lon += lonDirection;
                    break;
            }

            // An empty field becomes just the direction letter, such as "N", which converts to
            // NaN.
            latitude = ToDecimalDegree( lat );
            longitude = ToDecimalDegree( lon );
        }

        /// <summary>
        ///     Converts a line to Decimal Degrees
        /// </summary>
        /// <param name="line"> Line we are attempting to parse </param>
        /// <returns> Converted point </returns>
        public double ToDecimalDegree( string line )
        {
            // Null or whitespace input returns NaN.
            double outval = double.NaN;
            if ( !string.IsNullOrWhiteSpace( line ) )
            {
                // The branch is chosen by shape. No decimal point and more than 7 characters is
                // read as packed degrees-minutes-seconds. A decimal point after index 4 is read as
                // degrees-minutes-seconds with decimal seconds. Anything else is read as plain
                // decimal degrees followed by one trailing character.
                int decimalIndex = line.IndexOf( '.' );

                // DD:MM:SS
                if ( decimalIndex < 0 && line.Length > 7 )
                {
                    // Example: "45301500N" gives seconds "1500", minutes "30" and degrees "45".
                    double seconds;
                    if ( !double.TryParse( line.Substring( line.Length - 5, 4 ).Trim(  ), out seconds ) )
                    {
                        return double.NaN;
                    }

                    double minutes;
                    if ( !double.TryParse( line.Substring( line.Length - 7, 2 ).Trim(  ), out minutes ) )
                    {
                        return double.NaN;
                    }

                    double degrees;
                    if ( !double.TryParse( line.Substring( 0, line.Length - 7 ).Trim(  ), out degrees ) )
                    {
                        return double.NaN;
                    }

                    // The four-digit seconds field holds hundredths of a second, hence /100. The
                    // example becomes 45 + (30 + 0.25) / 60 ≈ 45.504167.
                    outval = degrees + ( ( minutes + ( seconds / 100.0 / 60.0 ) ) / 60.0 );
                }
                else if ( decimalIndex > 4 )
                {
                    // Example: "453015.50N" gives seconds "15.50", minutes "30" and degrees "45",
                    // so 45 + (30 + 15.5 / 60) / 60 ≈ 45.504306.
                    double seconds;
                    if ( !double.TryParse( line.Substring( line.Length - 6, 5 ).Trim(  ), out seconds ) )
                    {
                        return double.NaN;
                    }

                    double minutes;
                    if ( !double.TryParse( line.Substring( line.Length - 8, 2 ).Trim(  ), out minutes ) )
                    {
                        return double.NaN;
                    }

                    double degrees;
                    if ( !double.TryParse( line.Substring( 0, line.Length - 8 ).Trim(  ), out degrees ) )
                    {
                        return double.NaN;
                    }

                    outval = degrees + ( ( minutes + ( seconds / 60.0 ) ) / 60.0 );
                }
                else if ( !double.TryParse( line.Substring( 0, line.Length - 1 ).Trim(  ), out outval ) )
                {
                    return double.NaN;
                }

                // The last character is always taken as the direction, in any case. For example,
                // "12.25W" becomes -12.25, and any letter other than S or W leaves the value
                // positive.
                string direction = line.Substring( line.Length - 1, 1 ).ToUpperInvariant(  );
                if ( direction.Equals( "S" ) || direction.Equals( "W" ) )
                {
                    outval *= -1;
                }
            }

            return outval;
        }

        /// <summary>
        ///     Parses the location pair.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <param name="xStart">The x start.</param>
        /// <param name="yStart">The y start.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="yLength">Length of the y.</param>
        /// <param name="xLength">Length of the x.</param>
        private static void ParseLocationPair( string line, int xStart, int yStart, out double x, out double y, ref int yLength, ref int xLength )
        {
            // NaN is the result whenever a coordinate cannot be read.
            x = double.NaN;
            y = double.NaN;

            int xLengthLocal = xLength;
            int yLengthLocal = yLength;

            // The lengths are passed by ref but only read, so the caller's settings are never
            // changed by this clamping.
            if ( ( xStart + xLength ) > line.Length )
            {
                xLengthLocal = line.Length - xStart;
            }

            if ( ( yStart + yLength ) > line.Length )
            {
                yLengthLocal = line.Length - yStart;
            }

            // A missing column for either axis leaves both values NaN.
            if ( xLengthLocal <= 0 || yLengthLocal <= 0 )
            {
                return;
            }

            // TryParse writes 0 on failure, so NaN is set explicitly to mark the value as absent
            // rather than a real zero coordinate.
            if ( !double.TryParse( line.Substring( xStart, xLengthLocal ).Trim(  ), out x ) )
            {
                x = double.NaN;
            }

            if ( !double.TryParse( line.Substring( yStart, yLengthLocal ).Trim(  ), out y ) )
            {
                y = double.NaN;
            }
        }

        #endregion
    }
}

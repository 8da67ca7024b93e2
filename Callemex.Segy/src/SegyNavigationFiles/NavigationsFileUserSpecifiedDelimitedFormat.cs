using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Callemex.Segy.SegyNavigationFiles
{
    /// <summary>
    /// Navigation File Delimited Format
    /// </summary>
    internal class NavigationsFileUserSpecifiedDelimitedFormat : INavigationFileParsingStrategy
    {
        private Collection<NavigationLine> _navigationLines;
        private INavigationService _navigationService;
        /// <summary>
        /// Only this many leading lines of the file are sampled to pick the delimiter.
        /// </summary>
        private const int NumberOfLines = 10000;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationsFileUserSpecifiedDelimitedFormat"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="navigationFileParsingInformation">The navigation file parsing information.</param>
        public NavigationsFileUserSpecifiedDelimitedFormat( string filePath, NavigationFileParsingInformation navigationFileParsingInformation )
        {
            FilePath = filePath;
            NavigationFileParsingInformation = navigationFileParsingInformation;
            // This writes the format name back into the parsing information object passed by the
            // caller, so the change is visible outside this strategy.
            NavigationFileParsingInformation.NavigationFileFormat = NavigationFileFormat.Delimited.ToString(  );
        }

        /// <summary>
        /// Gets the path of the file.
        /// </summary>
        /// <value>
        /// The file path.
        /// </value>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets the navigation file parsing information.
        /// </summary>
        /// <value>
        /// The navigation file parsing information.
        /// </value>
        public NavigationFileParsingInformation NavigationFileParsingInformation { get; private set; }

      
        public  NavigationParsingErrorInformation NavigationParsingErrorInformation { get; private set; }

        public Collection<NavigationLine> NavigationLines
        {
            // The file is parsed once, on first access, and the result is cached; later edits to
            // the file or settings are not picked up.
            get { return _navigationLines ?? ( _navigationLines = GetNavigationLines() ); }
        }

        /// <summary>
        /// Gets the navigation service.
        /// </summary>
        /// <value>
        /// The navigation service.
        /// </value>
        public INavigationService NavigationService
        {
            get { return _navigationService ?? ( _navigationService = new NavigationService() ); }
        }

        /// <summary>
        /// Gets the navigation lines.
        /// </summary>
        /// <returns>
        /// GetNavigationLines
        /// </returns>
        private Collection<NavigationLine> GetNavigationLines()
        {
            var navigationLines = new ObservableCollection<NavigationLine>();
            string previousName = string.Empty;
            NavigationLine navigationLine = null;

            NavigationParsingErrorInformation = new NavigationParsingErrorInformation();

            // Need to skip n lines from beginning of file.
            int skipLines = NavigationFileParsingInformation.SkipLines;

            // Find delimiter
            char delimitor = NavigationService.GetDelimiter( NavigationService.GetLinesFromFile( FilePath, NumberOfLines ).Skip( skipLines ).ToCollection(  ) ).First(  );

            using ( var streamReader = new StreamReader( FilePath ) )
            { 
                string line;
                while ( ( line = streamReader.ReadLine(  ) ) != null )
                {
                    // See if the file needs to be skipped
                    if ( skipLines-- > 0 )
                    {
                        continue;
                    }

                    // Break up the row by using delimitor
                    string[] row = NavigationService.GetRow( line, delimitor );

                    // Get row will return a null if there is a problem parsing the line.
                    navigationLine = AddRow( row, ref previousName, navigationLine, navigationLines );
                }
            }

            // Add whatever is left over to the collection.
            if ( navigationLine != null )
            {
                navigationLines.Add( navigationLine );
            }

            return navigationLines;
        }

        /// <summary>
        /// Adds the row.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="previousName">Name of the previous.</param>
        /// <param name="navigationLine">The navigation line.</param>
        /// <param name="navigationLines">The navigation lines.</param>
        /// <returns></returns>
        private NavigationLine AddRow( IList<string> row, ref string previousName, NavigationLine navigationLine, ICollection<NavigationLine> navigationLines )
        {
            // Empty rows are ignored and do not advance ErrorLineNumber, so the count covers
            // non-empty rows only.
            if ( row == null || row.Count == 0 )
            {
                return navigationLine;
            }

            // The text of the row's own line is not recorded here; ToString on a string array
            // gives its type name.
            NavigationParsingErrorInformation.ErrorLine = row.ToString();

            NavigationParsingErrorInformation.ErrorLineNumber++;

            // Break this up into old school parsing

            string name = row[NavigationFileParsingInformation.NameStart].Trim();
            string shotPoint = row[NavigationFileParsingInformation.ShotpointStart].Trim();

            // If we got a new line name, close out the current line..
            if ( previousName != name )
            {
                if ( navigationLine != null )
                {
                    navigationLines.Add( navigationLine );
                }

                navigationLine = new NavigationLine { Name = name };
            }
            previousName = name;

            double x = double.NaN;
            double y = double.NaN;

            double latitude = double.NaN;
            double longitude = double.NaN;

            // See if we have a pair of X, Y locations, if not, don't try to parse
            if ( NavigationFileParsingInformation.NavigationStartX != -1 && NavigationFileParsingInformation.NavigationStartY != -1 )
            {
                if ( !double.TryParse( row[NavigationFileParsingInformation.NavigationStartX].Trim(), out x ) )
                {
                    x = double.NaN;
                }

                if ( !double.TryParse( row[NavigationFileParsingInformation.NavigationStartY].Trim(), out y ) )
                {
                    y = double.NaN;
                }
            }

            // See if we have a pair of latitude and longitude locations, if not, return them as NANs
            if ( NavigationFileParsingInformation.NavigationStartLatitude != -1 && NavigationFileParsingInformation.NavigationStartLongitude != -1 )
            {
                string lat = row[NavigationFileParsingInformation.NavigationStartLatitude].Trim(  );
                string lon = row[NavigationFileParsingInformation.NavigationStartLongitude].Trim(  );

                string latDirection = "N";
                string lonDirection = "E";
                
                // The direction columns are used only when both are mapped; otherwise N and E are
                // assumed.
                if ( NavigationFileParsingInformation.NavigationLatitudeDirectionStart > -1 && NavigationFileParsingInformation.NavigationLongitudeDirectionStart > -1 )
                {
                    latDirection = row[NavigationFileParsingInformation.NavigationLatitudeDirectionStart].Trim(  );
                    lonDirection = row[NavigationFileParsingInformation.NavigationLongitudeDirectionStart].Trim(  );
                }

                // The direction is always appended, even if the value already ends with a
                // hemisphere letter, unlike the columnar reader.
                lat += latDirection;
                lon += lonDirection;

                latitude = NavigationService.ToDecimalDegree( lat );
                longitude = NavigationService.ToDecimalDegree( lon );
            }

            // Unlike the columnar reader, shotpoints are kept even when every coordinate is NaN,
            // and no range check is applied.
            if ( navigationLine != null && !string.IsNullOrEmpty( shotPoint ) && !string.IsNullOrEmpty( name ) )
            {
                navigationLine.NavigationShotpoints.Add( new NavigationShotpoint
                                                         {
                                                             Shotpoint = shotPoint,
                                                             XLocation = x,
                                                             YLocation = y,
                                                             Latitude = latitude,
                                                             Longitude = longitude
                                                         } );
            }

            return navigationLine;
        }
    }
}

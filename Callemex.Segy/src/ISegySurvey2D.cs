namespace Callemex.Segy
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// This interface represents a collection of survey lines.
    /// A survey could be a full block survey, a project survey, a partial line, etc...
    /// </summary>
    public interface ISegySurvey2D
    {
        #region Public Methods
        /// <summary>
        /// Appends the line.
        /// </summary>
        /// <param name="segyLine">The SEG-Y line.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        void Add(ISegyLine segyLine);

        /// <summary>
        /// Gets all the loaded lines.
        /// </summary>
        /// <value>All Loaded ISegyLine objects.</value>
        ReadOnlyCollection<ISegyLine> LoadedLines { get; }

        /// <summary>
        /// Gets or sets the CRS.
        /// </summary>
        /// <value>The CRS.</value>
        string CRS { get; set; }

        /// <summary>
        /// Gets or sets the datum of the data.
        /// </summary>
        /// <value>The datum.</value>
        double Datum { get; set; }

        /// <summary>
        /// Gets or sets the type of the datum.
        /// </summary>
        /// <value>The type of the datum.</value>
        DistanceUnit DatumUnit { get; set; }

        /// <summary>
        /// Gets or sets the datum velocity.
        /// </summary>
        /// <value>The datum velocity.</value>
        double DatumVelocity { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the geographic area.
        /// </summary>
        /// <value>The geographic area.</value>
        string GeographicArea { get; set; }

        /// <summary>
        /// Tracks changes within the survey's branch; IsModified covers only the survey itself.
        /// </summary>
        bool IsBranchModified { get; }

        /// <summary>
        /// True when the survey's own state has changed since it was last saved.
        /// </summary>
        bool IsModified { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is validated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the line names.
        /// </summary>
        /// <value>The line names.</value>
        ObservableCollection<NameIdItem> LineNames { get; set; }

        /// <summary>
        /// Loads the surveys.
        /// </summary>
        void Load();

        /// <summary>
        /// Loads the line.
        /// </summary>
        /// <param name="lineName">Name of the line.</param>
        /// <returns>Returns the ISegyLine with the corresponding line name.</returns>
        ISegyLine LoadLine(string lineName);

        /// <summary>
        /// Load the ISegyLine with specified id.
        /// </summary>
        /// <param name="lineId">The line id.</param>
        /// <returns>
        /// Returns the ISegyLine with the specified lind id that has whatever data is currently loaded
        /// </returns>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        ISegyLine LoadLine(int lineId);

        /// <summary>
        /// Unloads the anything that is currently loaded.
        /// </summary>
        void Unload();

        /// <summary>
        /// Unloads the line.
        /// </summary>
        /// <param name="lineName">Name of the line.</param>
        void UnloadLine(string lineName);

        /// <summary>
        /// Gets or sets the locator.
        /// </summary>
        /// <value>The locator.</value>
        string Locator { get; set; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <exception cref="ArgumentException"><c>ArgumentException</c>.</exception>
        string Name { get; set; }
        /// <summary>
        /// Path of the navigation file for the survey's lines.
        /// </summary>
        string NavigationFilePath { get; set; }

        /// <summary>
        /// Removes the line.
        /// </summary>
        /// <param name="segyLine">The SEG-Y line.</param>
        /// <exception cref="ArgumentNullException"><c>ArgumentNullException</c>.</exception>
        void Remove(ISegyLine segyLine);
        #endregion
    }
}
